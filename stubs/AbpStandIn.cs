// Stand-in for the ABP packages not served here (Volo.Abp.Validation, .Localization,
// .VirtualFileSystem, .MultiTenancy): only the members this module calls, keeping configuration.
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Extensions.FileProviders;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Volo.Abp.Validation
{
    /// <summary>
    /// This stub's module is empty, so, unlike ABP's AbpValidationModule, it registers no
    /// AbpValidation localization resource or embedded JSON files.
    /// </summary>
    public class AbpValidationModule : AbpModule
    {
    }
}

namespace Volo.Abp.Validation.Localization
{
    [LocalizationResourceName("AbpValidation")]
    public class AbpValidationResource
    {
    }
}

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public FileSetList FileSets { get; } = new FileSetList();
    }

    public class FileSetList : List<IFileProvider>
    {
        public void AddEmbedded<T>()
        {
            Add(new ManifestEmbeddedFileProvider(typeof(T).Assembly));
        }
    }
}

namespace Volo.Abp.Localization
{
    public class LocalizationResourceNameAttribute : Attribute
    {
        public string Name { get; }

        public LocalizationResourceNameAttribute(string name)
        {
            Name = name;
        }
    }

    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new LocalizationResourceDictionary();
    }

    public class LocalizationResourceDictionary : Dictionary<string, LocalizationResource>
    {
        public LocalizationResource Add<T>(string defaultCultureName)
        {
            var resource = new LocalizationResource(typeof(T), defaultCultureName);
            // If T has no LocalizationResourceNameAttribute this stub throws a
            // NullReferenceException, whereas ABP falls back to the type's full name.
            Add(typeof(T).GetCustomAttribute<LocalizationResourceNameAttribute>().Name, resource);
            return resource;
        }
    }

    public class LocalizationResource
    {
        public Type ResourceType { get; }

        public string DefaultCultureName { get; }

        public List<Type> BaseResourceTypes { get; } = new List<Type>();

        public string VirtualJsonPath { get; private set; }

        public LocalizationResource(Type resourceType, string defaultCultureName)
        {
            ResourceType = resourceType;
            DefaultCultureName = defaultCultureName;
        }

        public LocalizationResource AddBaseTypes(params Type[] types)
        {
            BaseResourceTypes.AddRange(types);
            return this;
        }

        public LocalizationResource AddVirtualJson(string virtualPath)
        {
            VirtualJsonPath = virtualPath;
            return this;
        }
    }
}

namespace Volo.Abp.Localization.ExceptionHandling
{
    public class AbpExceptionLocalizationOptions
    {
        public Dictionary<string, Type> ErrorCodeNamespaceMappings { get; } = new Dictionary<string, Type>();

        public void MapCodeNamespace(string errorCodeNamespace, Type type)
        {
            ErrorCodeNamespaceMappings[errorCodeNamespace] = type;
        }
    }
}

namespace Volo.Abp.MultiTenancy
{
    public interface IMultiTenant
    {
        Guid? TenantId { get; }
    }
}
