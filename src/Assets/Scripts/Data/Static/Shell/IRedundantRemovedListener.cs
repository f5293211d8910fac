/*
 * Subscribers are held in RedundantRemovedListenerComponent lists; the callback gets only the
 * ShellEntity.
 */
using UnityEngine;

public interface IRedundantRemovedListener {
    void OnRedundantRemoved(ShellEntity entity);
}
