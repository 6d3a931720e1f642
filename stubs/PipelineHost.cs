// Stand-in for the BizTalk messaging and pipeline host (Microsoft.BizTalk.Component.Interop,
// Microsoft.BizTalk.Message.Interop), which loads pipeline components and is not rebuilt here: the
// interfaces a component implements and calls, and plain host-side message, context, property bag
// and pipeline context classes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Microsoft.BizTalk.Message.Interop;

namespace Microsoft.BizTalk.Component.Interop
{
    public interface IBaseComponent
    {
        string Name { get; }
        string Version { get; }
        string Description { get; }
    }

    public interface IComponent
    {
        IBaseMessage Execute(IPipelineContext pContext, IBaseMessage pInMsg);
    }

    public interface IPersistPropertyBag
    {
        void GetClassID(out Guid classID);
        void InitNew();
        void Load(IPropertyBag propertyBag, int errorLog);
        void Save(IPropertyBag propertyBag, bool clearDirty, bool saveAllProperties);
    }

    public interface IComponentUI
    {
        IntPtr Icon { get; }
        IEnumerator Validate(object projectSystem);
    }

    public interface IPropertyBag
    {
        void Read(string propName, out object ptrVar, int errorLog);
        void Write(string propName, ref object ptrVar);
    }

    public interface IPipelineContext
    {
        IResourceTracker ResourceTracker { get; }
    }

    public interface IResourceTracker
    {
        void AddResource(object resource);
    }

    public static class CategoryTypes
    {
        public const string CATID_PipelineComponent = "PipelineComponent";
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ComponentCategoryAttribute : Attribute
    {
        public ComponentCategoryAttribute(string category)
        {
        }
    }

    // Host side: the configuration a host keeps for a component; reading a property that is not
    // there raises ArgumentException.
    public class PropertyBag : IPropertyBag
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public void Read(string propName, out object ptrVar, int errorLog)
        {
            if (!properties.TryGetValue(propName, out ptrVar))
                throw new ArgumentException("No property " + propName, nameof(propName));
        }

        public void Write(string propName, ref object ptrVar)
        {
            properties[propName] = ptrVar;
        }
    }

    public class PipelineContext : IPipelineContext
    {
        public IResourceTracker ResourceTracker { get; } = new ResourceTracker();
    }

    public class ResourceTracker : IResourceTracker
    {
        public List<object> Resources { get; } = new List<object>();

        public void AddResource(object resource)
        {
            Resources.Add(resource);
        }
    }
}

namespace Microsoft.BizTalk.Message.Interop
{
    public interface IBaseMessage
    {
        IBaseMessagePart BodyPart { get; }
        IBaseMessageContext Context { get; }
    }

    public interface IBaseMessagePart
    {
        Stream Data { get; set; }
        Stream GetOriginalDataStream();
    }

    public interface IBaseMessageContext
    {
        object Read(string strName, string strNamespace);
        void Promote(string strName, string strNamespace, object obj);
    }

    // Host side: a message with one body part and a context.
    public class BaseMessage : IBaseMessage
    {
        public BaseMessage(Stream body)
        {
            BodyPart = new BaseMessagePart { Data = body };
        }

        public IBaseMessagePart BodyPart { get; }
        public IBaseMessageContext Context { get; } = new BaseMessageContext();
    }

    public class BaseMessagePart : IBaseMessagePart
    {
        public Stream Data { get; set; }

        /// <summary>
        /// This gives back whatever Data holds now, so once a component has replaced Data the new
        /// stream comes back, unlike BizTalk, where this returns the stream the part was received
        /// with.
        /// </summary>
        public Stream GetOriginalDataStream()
        {
            return Data;
        }
    }

    public class BaseMessageContext : IBaseMessageContext
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object Read(string strName, string strNamespace)
        {
            properties.TryGetValue(strNamespace + "#" + strName, out object value);
            return value;
        }

        public void Write(string strName, string strNamespace, object obj)
        {
            properties[strNamespace + "#" + strName] = obj;
        }

        /// <summary>
        /// In this stub Promote is the same as Write and no promoted mark is kept, unlike BizTalk,
        /// where promoted properties are kept apart from written ones for routing.
        /// </summary>
        public void Promote(string strName, string strNamespace, object obj)
        {
            Write(strName, strNamespace, obj);
        }
    }
}
