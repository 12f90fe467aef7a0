/*
 * Kinds of packed struct numbered 0 to 16 with PackedStruct last; the later names only alias
 * earlier members, so, for example, Rgba and RgbaColor are both 3.
 */
namespace SqlAutoGen.Data.Enums;

public enum PackedStructType
{
    None,
    UserPreference,
    Version,
    RgbaColor,
    RgbColor,
    Vector3,
    Vector2,
    WeatherData,
    FilePermissions,
    FitnessTracker,
    InventoryItem,
    SensorData,
    ServerStatus,
    SmartHomeDevice,
    SmartphoneInfo,
    TaskStatus,
    UserActivity,
    PackedStruct,
    NONE = None,
    UserPreferences = UserPreference,
    Rgba = RgbaColor,
    Rgb = RgbColor,
    SmartPhoneInfo = SmartphoneInfo,
    SmartPhoneInformation = SmartphoneInfo,
    FilePermissionsStatus = FilePermissions,
}
