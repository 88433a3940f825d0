/*
 * Describes a service type by scanning its public static and instance methods, inherited public
 * ones included, for SoapMethodAttribute. Each SoapAction is mapped to its method and to its
 * response action. A SoapServiceAttribute passed to ProcessAttribute supplies the target
 * namespace; without one, GetTargetNamespace returns null.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Collections.Specialized;
using System.Collections;
using Microsoft.Web.Services3.Messaging;

sealed class SoapServiceDescriptor : ActorInfo
{
    private HybridDictionary _methodMappings;
    private HybridDictionary _methodResponseMappings; // action -> responseAction
    private SoapServiceAttribute _soapServiceAttr;
    #region constructors

    public SoapServiceDescriptor(Type t)
        : base(t)
    {
        this.InitializeMethodMappings();
    }

    #endregion

    #region properties

    /// <summary>
    /// Returns the dictionary itself, not a copy, keyed by SoapAction with MethodInfo values.
    /// </summary>
    public IDictionary GetOperations()
    {
        return _methodMappings;
    }
    public IDictionary GetResponseActions()
    {
        return _methodResponseMappings;
    }
    private void InitializeMethodMappings()
    {
        _methodMappings = new HybridDictionary();
        _methodResponseMappings = new HybridDictionary();

        const BindingFlags bindingFlags = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;

        foreach (MethodInfo methodInfo in this.GetTargetType().GetMethods(bindingFlags))
        {
            SoapMethodAttribute soapMethodAttr;

            // A method carrying several SoapMethodAttribute instances is registered under each of
            // their actions.
            foreach (object attribute in methodInfo.GetCustomAttributes(true))
            {
                soapMethodAttr = attribute as SoapMethodAttribute;
                if (soapMethodAttr != null)
                {
                    // Both maps are filled together here, so they get the same keys. An action
                    // that is already mapped, even by the same method, throws
                    // InvalidOperationException with the class name as {0} and the action as {1}.
                    if (!_methodMappings.Contains(soapMethodAttr.SoapAction))
                    {
                        _methodMappings.Add(soapMethodAttr.SoapAction, methodInfo);
                        _methodResponseMappings.Add(soapMethodAttr.SoapAction, soapMethodAttr.ResponseAction);
                    }
                    else
                    {
                        const string message = "Mappings for action {1} specified in several methods in class {0}";
                        throw new InvalidOperationException(MessageFormatter.Format(message, new object[] { methodInfo.ReflectedType.FullName, soapMethodAttr.SoapAction }));
                    }
                }
            }
        }
    }

    protected override void ProcessAttribute(object attribute)
    {
        // Only SoapServiceAttribute is kept here; every other attribute goes to the base class.
        if (attribute is SoapServiceAttribute)
        {
            _soapServiceAttr = attribute as SoapServiceAttribute;
        }
        else
        {
            base.ProcessAttribute(attribute);
        }
    }

    public string GetTargetNamespace()
    {
        if (_soapServiceAttr == null)
        {
            return null;
        }
        else
        {
            return _soapServiceAttr.TargetNamespace;
        }
    }

    #endregion
}
