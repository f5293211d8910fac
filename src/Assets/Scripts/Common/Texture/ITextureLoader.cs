/*
 * Contract for a native texture loader that works with IntPtr handles. Init takes load and fail
 * callbacks, each with two pointers, and Deinit is its counterpart.
 */
using System;
using UnityEngine;

public interface ITextureLoader
{
    void Init(Action<IntPtr, IntPtr> callbackLoad, Action<IntPtr, IntPtr> callbackFail);

    TextureManager.TextureInfo GetInfo(string imagePath);
    
    IntPtr LoadTexture(string imagePath, bool doMipMaps);

    IntPtr LoadTextureAsync(string imagePath, bool doMipMaps);

    void ReleaseTexture(IntPtr texturePointer);

    void Deinit();
}
