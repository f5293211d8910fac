/*
 * Color tint property that implementers read and write.
 */
using UnityEngine;

public interface ITintTarget 
{
    Color Tint { get; set; }
}
