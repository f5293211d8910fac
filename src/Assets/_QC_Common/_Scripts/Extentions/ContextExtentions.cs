/*
 * Looks up an Entitas context by its contextInfo name through a static dictionary. The dictionary
 * is filled only on the first call, so later calls keep returning the contexts from that first
 * Contexts instance.
 */
using System.Collections.Generic;

public static class ContextExtentions
{
    static readonly Dictionary<string, Entitas.IContext> contextsLookup = new Dictionary<string, Entitas.IContext>();

    public static Entitas.IContext GetContextByName(this Contexts contexts, string name)
    {
        if (contextsLookup.Count == 0)
        {
            SetContextsDictionary(contexts);
        }

        // An unknown name throws KeyNotFoundException.
        return contextsLookup[name];
    }

    static void SetContextsDictionary(Contexts contexts)
    {
        foreach (var context in contexts.allContexts)
        {
            contextsLookup.Add(context.contextInfo.name, context);
        }
    }
}
