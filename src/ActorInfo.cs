/*
 * Reads the SoapActorAttribute on a type, including inherited ones, once at construction and
 * reports whether that type names an actor URI. The constructor passes every custom attribute to
 * the virtual ReadAttribute, so a subclass can capture more attributes; GetActor and HasActor only
 * read the stored attribute.
 */
#pragma warning disable
using Microsoft.Web.Services3.Messaging;
using System;

internal class ActorInfo
{
    private SoapActorAttribute actorAttribute;
    private System.Type targetType;

    public ActorInfo(Type type)
    {
        if (type == null)
        {
            throw new System.ArgumentNullException(StringDecryptor.ResolveString(1891763308));
        }

        targetType = type;
        // Passing true includes attributes from base types; if several SoapActorAttribute
        // instances are read, the last one overwrites the others.
        object[] attributes = type.GetCustomAttributes(true);
        foreach (object attribute in attributes)
        {
            ReadAttribute(attribute);
        }
    }

    public virtual System.Uri GetActor()
    {
        if (actorAttribute == null)
        {
            return null;
        }

        return actorAttribute.Actor;
    }

    public virtual bool HasActor()
    {
        if (actorAttribute == null)
        {
            return false;
        }

        // An attribute that is present but has a null Actor still counts as having no actor.
        return actorAttribute.Actor != null;
    }

    protected virtual void ReadAttribute(object attribute)
    {
        if (attribute is SoapActorAttribute)
        {
            actorAttribute = attribute as SoapActorAttribute;
        }
    }

    public Type GetTargetType()
    {
        return targetType;
    }
}
