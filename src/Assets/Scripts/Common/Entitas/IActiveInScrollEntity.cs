/*
 * Entity contract for an active-in-scroll component carrying one integer index, with add, replace
 * and remove.
 */
using UnityEngine;

public interface IActiveInScrollEntity {
    ActiveInScrollComponent activeInScroll { get; }
    bool hasActiveInScroll { get; }
    void AddActiveInScroll(int newIndex);
    void ReplaceActiveInScroll(int newIndex);
    void RemoveActiveInScroll();
}
