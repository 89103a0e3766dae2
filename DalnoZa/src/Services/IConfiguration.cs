/*
 * Read-only settings for one environment, chosen through IConfigurationProvider.SetByUsername and
 * read through Get.
 */
namespace DalnoZa.Services
{
    /// <summary>
    /// The endpoints and client settings of one environment.
    /// </summary>
    public interface IConfiguration
    {
        string Name { get; }
        string Indicator { get; }
        string ApiBaseUri { get; }
        string AuthBaseUri { get; }
        string AppClientId { get; }
        string AppReturnUri { get; }

        /// <summary>
        /// Four URI format strings: for desk, floorplan and room images and for logos.
        /// </summary>
        string DeskImageUriFormatString { get; }
        string FloorplanImageUriFormatString { get; }
        string RoomImageUriFormatString { get; }
        string LogoBaseUriFormatString { get; }
    }
}
