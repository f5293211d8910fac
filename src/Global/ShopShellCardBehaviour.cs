/*
 * Moves the view of any shell entity whose shop card handler is this shop entity under root. A
 * helper shell entity receives these global events, and DestroyListeners destroys it to stop them.
 */
using Entitas;
using UnityEngine;

public class ShopShellCardBehaviour : MonoBehaviour, IEventListener, IShellAnyShopCardHandlerListener
{
	[SerializeField] private Transform root;

	private ShopEntity shopEntity;
	private ShellEntity shellListener;

	public void CreateListeners(IEntity entity)
	{
		shopEntity = (ShopEntity)entity;

		shellListener = Contexts.sharedInstance.shell.CreateEntity();
		shellListener.AddShellAnyShopCardHandlerListener(this);
	}

	public void DestroyListeners()
	{
		shellListener.Destroy();
	}

	public void OnAnyShopCardHandler(ShellEntity entity, ShopEntity handler)
	{
		if (!entity.hasView || handler != shopEntity)
			return;

		entity.view.value.SetParent(root, false);
	}
}
