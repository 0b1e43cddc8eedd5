/*
 * Starts a real ABP application from GasDomainSharedModule and checks what the module configures.
 * It checks that the module pulls in validation, that it registers a "Gas" localization resource
 * whose JSON can be found through the virtual file system, and that the "Gas" error-code namespace
 * maps to that resource's type. A third test needs no host and checks that an alarm record
 * survives a System.Text.Json round trip. Each host test creates, initializes and disposes its own
 * application.
 */
using System;
using System.Linq;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.MultiTenancy;
using Volo.Abp.Validation;
using Volo.Abp.Validation.Localization;
using Volo.Abp.VirtualFileSystem;
using Xunit;
using Zalvotia.Ics.Gas.Enums;
using Zalvotia.Ics.Gas.Localization;
using Zalvotia.Ics.Gas.Records.Etos;

namespace Zalvotia.Ics.Gas;

public class GasDomainSharedModuleTests
{
    /// <summary>
    /// Resolves options from the given, already initialized application, so every test reads only
    /// its own host's configuration.
    /// </summary>
    private static T Options<T>(IAbpApplicationWithInternalServiceProvider application) where T : class
    {
        return application.ServiceProvider.GetRequiredService<IOptions<T>>().Value;
    }

    [Fact]
    public void Start_loads_validation_and_registers_the_Gas_resource_with_its_json()
    {
        using var application = AbpApplicationFactory.Create<GasDomainSharedModule>();
        application.Initialize();

        // The module list holds GasDomainSharedModule and all its dependencies, so
        // AbpValidationModule appears here only if that chain reaches it.
        Assert.Contains(application.Modules, m => m.Type == typeof(AbpValidationModule));
        var resource = Options<AbpLocalizationOptions>(application).Resources["Gas"];
        Assert.Equal("zh-Hans", resource.DefaultCultureName);
        Assert.Equal(new[] { typeof(AbpValidationResource) }, resource.BaseResourceTypes);
        // Unlike the example's First, Single also fails if two file sets hold the file, which
        // catches a duplicate embedding.
        var file = Options<AbpVirtualFileSystemOptions>(application).FileSets
            .Select(p => p.GetFileInfo(resource.VirtualJsonPath + "/zh-Hans.json"))
            .Single(f => f.Exists);
        using var json = JsonDocument.Parse(file.CreateReadStream());
        // The file must parse as JSON and declare the same culture it is named after.
        Assert.Equal("zh-Hans", json.RootElement.GetProperty("culture").GetString());
    }

    [Fact]
    public void Gas_code_namespace_resolves_to_the_Gas_resource_type()
    {
        using var application = AbpApplicationFactory.Create<GasDomainSharedModule>();
        application.Initialize();

        var mapped = Options<AbpExceptionLocalizationOptions>(application).ErrorCodeNamespaceMappings["Gas"];
        Assert.Equal(typeof(GasResource), mapped);
        // Ties the error-code mapping and the localization resource to one type, so codes in the
        // "Gas" namespace are looked up in that resource.
        Assert.Equal(Options<AbpLocalizationOptions>(application).Resources["Gas"].ResourceType, mapped);
    }

    [Fact]
    public void Alarm_record_crosses_json_whole_and_keeps_its_tenant()
    {
        var tenantId = Guid.NewGuid();
        var eto = new GasAlarmRecordEto { TenantId = tenantId, DataType = GasDataType.ACETYLENE, AlertValue = 6.5 };

        var back = JsonSerializer.Deserialize<GasAlarmRecordEto>(JsonSerializer.Serialize(eto));

        // TenantId is read through IMultiTenant, so the test proves both that the record
        // implements the interface and that the value is written and read back.
        Assert.Equal(tenantId, ((IMultiTenant)back).TenantId);
        Assert.Equal(GasDataType.ACETYLENE, back.DataType);
        Assert.Equal(6.5, back.AlertValue);
    }
}
