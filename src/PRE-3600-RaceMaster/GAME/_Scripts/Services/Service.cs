/*
 * Abstract base that keeps the Contexts passed to its constructor for subclasses to use.
 */
using UnityEngine;
public abstract class Service
{
	protected readonly Contexts contexts;

	protected Service(Contexts contexts)
	{
		this.contexts = contexts;
	}
}
