/*
 * Marker type that only names the Gas localization resource.
 */
using Volo.Abp.Localization;

namespace Zalvotia.Ics.Gas.Localization;

[LocalizationResourceName("Gas")]
public class GasResource
{

}
