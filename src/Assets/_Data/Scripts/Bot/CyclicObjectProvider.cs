using System.Collections.Generic;

// Hands out its objects in turn, starting again after the last.
public sealed class CyclicObjectProvider<T>
{
	private readonly List<T> objects;
	private int index;

	public CyclicObjectProvider(T obj)
	{
		objects = new List<T> { obj };
	}

	public CyclicObjectProvider(IEnumerable<T> objects)
	{
		this.objects = new List<T>(objects);
	}

	public T Next()
	{
		var obj = objects[index];
		index = (index + 1) % objects.Count;
		return obj;
	}
}
