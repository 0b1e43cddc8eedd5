/*
 * Sets up Gas localization by embedding this assembly's files, registering a resource with zh-Hans
 * as default culture, and mapping Gas error codes to it.
 */
using Volo.Abp.Validation;
using Volo.Abp.Validation.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;
using Volo.Abp.VirtualFileSystem;

using Volo.Abp.Localization.ExceptionHandling;
using Zalvotia.Ics.Gas.Localization;

namespace Zalvotia.Ics.Gas;

[DependsOn(
    typeof(AbpValidationModule)
)]
public class GasDomainSharedModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpVirtualFileSystemOptions>(options =>
        {
            options.FileSets.AddEmbedded<GasDomainSharedModule>();
        });

        Configure<AbpLocalizationOptions>(options =>
        {
            // The JSON path resolves only through the embedded file set added above, and missing
            // keys fall back to validation texts.
            options.Resources
                .Add<GasResource>("zh-Hans")
                .AddBaseTypes(typeof(AbpValidationResource))
                .AddVirtualJson("/Localization/Gas");
        });

        Configure<AbpExceptionLocalizationOptions>(options =>
        {
            // Gas-namespaced exception codes take their messages from GasResource.
            options.MapCodeNamespace("Gas", typeof(GasResource));
        });
    }
}
