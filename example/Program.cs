// Starts GasDomainSharedModule in ABP's host and prints its resource, its error-code mapping and the payloads built from the arguments.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp;
using Volo.Abp.Localization;
using Volo.Abp.Localization.ExceptionHandling;
using Volo.Abp.VirtualFileSystem;
using Zalvotia.Ics.Gas;
using Zalvotia.Ics.Gas.Clients;
using Zalvotia.Ics.Gas.Enums;
using Zalvotia.Ics.Gas.Records.Etos;

// Starts an ABP application from GasDomainSharedModule and reads back what its configuration put
// into the options. For each localization resource it prints the default culture, the single base
// resource and the default-culture JSON file, and then it prints the type mapped to the "Gas"
// error-code namespace. Finally it builds a client, a gas record and an alarm record from the
// arguments (client code, device number, value, alert value) and prints each as JSON.
using var application = AbpApplicationFactory.Create<GasDomainSharedModule>();
application.Initialize();
// Options are read only after Initialize, so every module's Configure calls have already run;
// GetRequiredService throws if IOptions<T> is not registered.
T Options<T>() where T : class => application.ServiceProvider.GetRequiredService<IOptions<T>>().Value;

foreach (var (name, resource) in Options<AbpLocalizationOptions>().Resources)
{
    // Single throws unless the resource has exactly one base resource type.
    Console.WriteLine($"{name}: {resource.DefaultCultureName}, base {resource.BaseResourceTypes.Single().Name}");
    // File sets are searched in order and the first one holding the file wins, for example
    // "<VirtualJsonPath>/zh-Hans.json"; First throws if no set has it.
    var file = Options<AbpVirtualFileSystemOptions>().FileSets
        .Select(p => p.GetFileInfo($"{resource.VirtualJsonPath}/{resource.DefaultCultureName}.json"))
        .First(f => f.Exists);
    Console.WriteLine(new StreamReader(file.CreateReadStream()).ReadToEnd());
}
Console.WriteLine("Error codes Gas: -> " + Options<AbpExceptionLocalizationOptions>().ErrorCodeNamespaceMappings["Gas"]);

var client = new GasClientEto { Id = Guid.NewGuid(), Code = args[0] };
// The invariant culture makes "6.5" parse the same on any machine, but "6,5" becomes 65 because
// the default style allows thousands separators.
var value = double.Parse(args[2], CultureInfo.InvariantCulture);
// One captured instant gives both payloads the same ServerTime and RecordTime.
var now = DateTime.UtcNow;
Console.WriteLine(JsonSerializer.Serialize(client));
Console.WriteLine(JsonSerializer.Serialize(new GasRecordEto
{
    Id = Guid.NewGuid(), ServerTime = now, RecordTime = now, ClientId = client.Id, DeviceNo = args[1],
    DataType = GasDataType.ACETYLENE, Value = value
}));
// The alarm payload repeats the record's fields for the same client and device, and adds the
// AlertValue parsed from the fourth argument.
Console.WriteLine(JsonSerializer.Serialize(new GasAlarmRecordEto
{
    Id = Guid.NewGuid(), ServerTime = now, RecordTime = now, ClientId = client.Id, DeviceNo = args[1],
    DataType = GasDataType.ACETYLENE, Value = value, AlertValue = double.Parse(args[3], CultureInfo.InvariantCulture)
}));
