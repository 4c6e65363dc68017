// Stand-ins for the ABP packages that no registry here serves, with the members this project calls; see README.md.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.Validation.Localization;
using Volo.Abp.VirtualFileSystem;

namespace Volo.Abp.Localization
{
    public class LocalizationResourceNameAttribute(string name) : Attribute
    {
        public string Name { get; } = name;
    }

    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = [];
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        public LocalizationResource Add<TResource>(string defaultCultureName)
        {
            return this[typeof(TResource)] = new LocalizationResource { DefaultCultureName = defaultCultureName };
        }
    }

    public class LocalizationResource
    {
        public string DefaultCultureName { get; set; }
        public List<Type> BaseResourceTypes { get; } = [];
        public List<string> VirtualJsonPaths { get; } = [];

        public LocalizationResource AddBaseTypes(params Type[] types)
        {
            BaseResourceTypes.AddRange(types);
            return this;
        }

        public LocalizationResource AddVirtualJson(string path)
        {
            VirtualJsonPaths.Add(path);
            return this;
        }
    }

    public class AbpLocalizationModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.Replace(ServiceDescriptor.Singleton<IStringLocalizerFactory, JsonStringLocalizerFactory>());
        }
    }

    public class JsonStringLocalizerFactory(
        IOptions<AbpLocalizationOptions> localizationOptions,
        IOptions<AbpVirtualFileSystemOptions> fileSystemOptions) : IStringLocalizerFactory
    {
        private readonly ConcurrentDictionary<Type, IStringLocalizer> _localizers = new();

        public IStringLocalizer Create(Type resourceSource) => _localizers.GetOrAdd(resourceSource, Load);

        private IStringLocalizer Load(Type resourceSource)
        {
            // A type with no registered resource throws KeyNotFoundException here, unlike ABP,
            // which hands such types to its inner localizer factory.
            var resource = localizationOptions.Value.Resources[resourceSource];
            var texts = new Dictionary<(string Culture, string Name), string>();
            var fileSets = fileSystemOptions.Value.FileSets;
            foreach (var file in resource.VirtualJsonPaths.SelectMany(path => fileSets.SelectMany(fileSet => fileSet.GetDirectoryContents(path))))
            {
                using var stream = file.CreateReadStream();
                using var json = JsonDocument.Parse(stream);
                var culture = json.RootElement.GetProperty("culture").GetString();
                foreach (var text in json.RootElement.GetProperty("texts").EnumerateObject())
                {
                    texts[(culture, text.Name)] = text.Value.GetString();
                }
            }
            return new JsonStringLocalizer(resource.DefaultCultureName, texts, resource.BaseResourceTypes.Select(Create).ToList());
        }

        /// <summary>
        /// ABP passes name-based requests on to its inner factory, while this stub always throws.
        /// </summary>
        public IStringLocalizer Create(string baseName, string location) => throw new NotSupportedException();
    }

    public class JsonStringLocalizer(
        string defaultCultureName,
        Dictionary<(string Culture, string Name), string> texts,
        List<IStringLocalizer> baseLocalizers) : IStringLocalizer
    {
        public LocalizedString this[string name] => this[name, []];

        public LocalizedString this[string name, params object[] arguments]
        {
            get
            {
                // Only the exact UI culture name and then the default culture are tried, so en-GB
                // does not fall back to en as it would in ABP.
                var value = texts.GetValueOrDefault((CultureInfo.CurrentUICulture.Name, name))
                    ?? texts.GetValueOrDefault((defaultCultureName, name))
                    ?? baseLocalizers.Select(localizer => localizer[name]).FirstOrDefault(text => !text.ResourceNotFound)?.Value;
                return value == null
                    ? new LocalizedString(name, name, true)
                    : new LocalizedString(name, arguments.Length == 0 ? value : string.Format(value, arguments));
            }
        }

        /// <summary>
        /// Listing all strings always throws in this stub, whereas ABP returns the resource's
        /// texts.
        /// </summary>
        public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) => throw new NotSupportedException();
    }
}

namespace Volo.Abp.Localization.ExceptionHandling
{
    public class AbpExceptionLocalizationOptions
    {
        public Dictionary<string, Type> ErrorCodeNamespaceMappings { get; } = [];

        public void MapCodeNamespace(string errorCodeNamespace, Type type)
        {
            ErrorCodeNamespaceMappings[errorCodeNamespace] = type;
        }
    }
}

namespace Volo.Abp.VirtualFileSystem
{
    public class AbpVirtualFileSystemOptions
    {
        public VirtualFileSetList FileSets { get; } = [];
    }

    public class VirtualFileSetList : List<IFileProvider>
    {
        public void AddEmbedded<T>()
        {
            Add(new ManifestEmbeddedFileProvider(typeof(T).Assembly));
        }
    }
}

namespace Volo.Abp.Validation
{
    [DependsOn(typeof(AbpLocalizationModule))]
    public class AbpValidationModule : AbpModule
    {
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            Configure<AbpVirtualFileSystemOptions>(options => options.FileSets.AddEmbedded<AbpValidationModule>());
            Configure<AbpLocalizationOptions>(options => options.Resources.Add<AbpValidationResource>("en").AddVirtualJson("/Localization/Validation"));
        }
    }
}

namespace Volo.Abp.Validation.Localization
{
    public class AbpValidationResource
    {
    }
}

namespace Volo.Abp.MultiTenancy
{
    public interface IMultiTenant
    {
        Guid? TenantId { get; }
    }
}
