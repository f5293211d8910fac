/*
 * Subscribers are held in RedundantListenerComponent lists; the callback gets only the
 * ShellEntity.
 */
using UnityEngine;

public interface IRedundantListener {
    void OnRedundant(ShellEntity entity);
}
