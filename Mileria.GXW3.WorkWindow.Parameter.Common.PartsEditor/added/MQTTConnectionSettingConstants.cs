// Missing from this assembly's files: the names the MQTT connection setting editor reads its
// window information by. The item IDs and item kinds are the values the parameter data's MQTT
// window information gives each row: the item controller names the server method 721, the item it
// enables at the method's default (the IP address, the default method) 722 and the one it enables
// otherwise (the host name) 723, and a value title row kind 1; the other items follow on from
// 724 in the order the editor registers them; the connection methods are
// the server method combo's item IDs, numbered from 0 as the editor's other combo (the
// authentication setting) is; the check results are the codes TryParse hands to
// CheckerAccessor.MakeUIError (13: a value out of range).
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public static class MQTTConnectionSetting
    {
        public enum ParameterPartComponentType : uint
        {
            MQTT_SERVER_METHOD = 721,
            MQTT_ADDRESS = 722,
            MQTT_SERVER_HOST = 723,
            MQTT_PORTNUMBER = 724,
            MQTT_CLIENT_ID = 725,
            MQTT_USER_NAME = 726,
            MQTT_PASS_WORD = 727,
            MQTT_AUTHENTICATION_SETTINGS = 728,
        }

        public enum ConnectionMethodItemID : uint
        {
            CONNECTION_METHOD_IPADDRESS = 0,
            CONNECTION_METHOD_HOST = 1,
        }
    }

    /// <summary>The kinds of row the MQTT window information gives (dwItemType).</summary>
    public enum SettingItemType : uint
    {
        UNREGIST = 0,
        LABEL = 1,
        INPUT_IP = 2,
        SEL_EDIT = 3,
        XOR_SEL_BOX = 4,
    }

    public enum CheckerErrorKind : uint
    {
        CHECK_OK = 0,
        CHECK_NG_OUT_OF_RANGE = 13,
    }
}
