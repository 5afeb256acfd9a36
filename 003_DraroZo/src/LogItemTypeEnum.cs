/*
 * Log item categories, numbered 0 to 3 in declaration order.
 */
namespace DraroZo
{
public enum LogItemTypeEnum
{
    General,
    Devices,
    UserLocations,
    DeviceIcons
}
}
