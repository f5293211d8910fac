/*
 * Entity contract for a blur-order component carrying one int, with add, replace and remove.
 */
using UnityEngine;

public interface IBlurOrderEntity {
    BlurOrderComponent blurOrder { get; }
    bool hasBlurOrder { get; }
    void AddBlurOrder(int newValue);
    void ReplaceBlurOrder(int newValue);
    void RemoveBlurOrder();
}
