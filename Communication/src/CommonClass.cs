/*
 * Defines two enums, one for the product family and one for the kind of programmer or bus link in
 * use, each numbered upward from zero in declaration order.
 */
using CommonLanguage;
using Communication;
using CommonClassGrp;

namespace Communication
{
    //产品类型
    public enum ProductType
    {
        Dimming = 0,
        DALI,
        MixPdt
    }

    //连接port的类型
    public enum ProtocolType
    {
        PRG_Programmer = 0,//programmer = 0,
        PRG_DALI_Programmer,//daliPr= 1,
        NFC_Programmer,    //nfc = 2,
        DMX_Programmer,    //dmx = 3
        I2C,
        UART,
        IR_Interface,
        BluetoothLE,
        ProtocolType_USB_MCP2221,
        ProtocolType_TwoWire
    }
}
