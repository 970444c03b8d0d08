using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Resources;

/// <summary>
/// A value node that refers to one field on one object. Kind 2 is the only kind that Assign accepts
/// from another node.
/// </summary>
sealed class FieldReference : ValueNode
{
    private object instance;

    private FieldInfo field;

    public FieldReference()
    {

    }

    public object Instance()
    {
        return this.instance;
    }

    public void Instance(object value)
    {
        this.instance = value;
    }

    public FieldInfo Field()
    {
        return this.field;
    }

    public void Field(FieldInfo value)
    {
        this.field = value;
    }

    public override int GetKind()
    {
        return 2;
    }

    public override object GetValue()
    {
        return this.field.GetValue(this.instance);
    }

    public override void SetValue(object value)
    {
        this.field.SetValue(this.instance, value);
    }

    /// <summary>
    /// Copies the tag first and checks the kind after. If the source is not kind 2, the tag has
    /// already been overwritten when ArgumentOutOfRangeException is thrown.
    /// </summary>
    public override ObjectNodeBase Assign(ObjectNodeBase value)
    {
        base.SetTag(value.GetTag());
        int kind = value.GetKind();
        switch (kind)
        {
            case 2:
                this.Instance(((FieldReference)value).Instance());
                this.Field(((FieldReference)value).Field());
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }

    /// <summary>
    /// A shallow copy: the clone refers to the same instance object and the same FieldInfo, not to
    /// copies of them.
    /// </summary>
    public override ObjectNodeBase Clone()
    {
        FieldReference clone = new FieldReference();
        clone.Instance(this.instance);
        clone.Field(this.field);
        clone.SetTag(base.GetTag());
        return clone;
    }
}

/// <summary>
/// A plain holder with no checks. Width and Height may be negative. The four uint members cannot be
/// negative, but nothing keeps them consistent with each other.
/// </summary>
sealed class Dimensions
{
    private int width;

    private int height;

    private uint offset;

    private uint length;

    private uint capacity;

    private uint stride;

    public Dimensions()
    {

    }

    public int Width()
    {
        return this.width;
    }

    public void Width(int value)
    {
        this.width = value;
    }

    public int Height()
    {
        return this.height;
    }

    public void Height(int value)
    {
        this.height = value;
    }

    public uint Offset()
    {
        return this.offset;
    }

    public void Offset(uint value)
    {
        this.offset = value;
    }

    public uint Length()
    {
        return this.length;
    }

    public void Length(uint value)
    {
        this.length = value;
    }

    public uint Capacity()
    {
        return this.capacity;
    }

    public void Capacity(uint value)
    {
        this.capacity = value;
    }

    public uint Stride()
    {
        return this.stride;
    }

    public void Stride(uint value)
    {
        this.stride = value;
    }
}

/// <summary>
/// Typed accessors over the embedded resource set. Each accessor looks up one fixed key. If the key
/// is absent, GetObject returns null, and the cast then returns null instead of throwing.
/// </summary>
[DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class Resources2
{
    private static ResourceManager resourceManager;

    private static CultureInfo culture;

    internal Resources2()
    {
    }

    /// <summary>
    /// The manager is created on first use and then reused. The base name must match the embedded
    /// resource name exactly, or every lookup throws MissingManifestResourceException.
    /// </summary>
    internal static ResourceManager ResourceManager()
    {
        if (Resources2.resourceManager == null)
        {
            Resources2.resourceManager = new ResourceManager("Center9.Resources.Resource", typeof(Resources2).Assembly);
        }
        return Resources2.resourceManager;
    }

    /// <summary>
    /// While the culture is null, ResourceManager looks up values with the current UI culture.
    /// Setting a culture affects every accessor in this class.
    /// </summary>
    internal static CultureInfo Culture()
    {
        return Resources2.culture;
    }

    internal static void Culture(CultureInfo value)
    {
        Resources2.culture = value;
    }

    internal static Bitmap back3()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("back3", Resources2.culture);
    }

    internal static Bitmap config()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("config", Resources2.culture);
    }

    internal static Bitmap login_back()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("login_back", Resources2.culture);
    }

    internal static Bitmap wechat()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("wechat", Resources2.culture);
    }

    internal static Bitmap config_push()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("config_push", Resources2.culture);
    }

    internal static Bitmap qun_list()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("qun_list", Resources2.culture);
    }

    internal static Bitmap logo()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("logo", Resources2.culture);
    }

    internal static Bitmap contact()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("contact", Resources2.culture);
    }

    internal static Bitmap jihuo1()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("jihuo1", Resources2.culture);
    }

    internal static Bitmap luodi()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("luodi", Resources2.culture);
    }

    internal static Bitmap luodi2()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("luodi2", Resources2.culture);
    }

    internal static Bitmap main_moren1()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("main_moren1", Resources2.culture);
    }

    internal static Bitmap main_moren2()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("main_moren2", Resources2.culture);
    }

    internal static Icon MainIcon()
    {
        return (Icon)Resources2.ResourceManager().GetObject("Main", Resources2.culture);
    }

    internal static Bitmap main_guanli_1()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("main_guanli_1", Resources2.culture);
    }

    internal static Icon wx()
    {
        return (Icon)Resources2.ResourceManager().GetObject("wx", Resources2.culture);
    }

    internal static Bitmap main_wechat1()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("main_wechat1", Resources2.culture);
    }

    /// <summary>
    /// String resources go through GetString, so a value stored under this key that is not a string
    /// makes it throw InvalidOperationException.
    /// </summary>
    internal static string ConversationTemplate()
    {
        return Resources2.ResourceManager().GetString("SOUTH_400_NUM", Resources2.culture);
    }

    internal static Bitmap kuaijiejian()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("kuaijiejian", Resources2.culture);
    }

    internal static Bitmap ip()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("ip", Resources2.culture);
    }

    internal static Bitmap jihuo()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("jihuo", Resources2.culture);
    }

    internal static Bitmap gantan()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("gantan", Resources2.culture);
    }

    internal static Bitmap chajian()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("chajian", Resources2.culture);
    }

    internal static Bitmap clearLog()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("clearLog", Resources2.culture);
    }

    internal static Bitmap add_new_user()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("add_new_user", Resources2.culture);
    }

    internal static Bitmap Search()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("Search", Resources2.culture);
    }

    internal static string SOUTH_WEB()
    {
        return Resources2.ResourceManager().GetString("SOUTH_WEB", Resources2.culture);
    }

    internal static Bitmap friend()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("friend", Resources2.culture);
    }

    internal static string LOGIN_CAN_NOT_FIND_WECHAT()
    {
        return Resources2.ResourceManager().GetString("LOGIN_CAN_NOT_FIND_WECHAT", Resources2.culture);
    }

    internal static Bitmap folder()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("folder", Resources2.culture);
    }

    internal static string LOGIN_CAN_NOT_DEAL_WECHAT()
    {
        return Resources2.ResourceManager().GetString("LOGIN_CAN_NOT_DEAL_WECHAT", Resources2.culture);
    }

    internal static string MessageTemplate()
    {
        return Resources2.ResourceManager().GetString("LOGIN_LOADING_WECHAT_FAIL", Resources2.culture);
    }

    internal static Bitmap login_bg_1()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("login_bg_1", Resources2.culture);
    }

    internal static Bitmap kuaijiejian_login()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("kuaijiejian_login", Resources2.culture);
    }

    internal static Bitmap backup()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("backup", Resources2.culture);
    }

    internal static Bitmap warning()
    {
        return (Bitmap)Resources2.ResourceManager().GetObject("warning", Resources2.culture);
    }
}

internal static class TypeSymbols
{
    public static readonly Type firstType;

    public static readonly Type GenericTypeDefinition;

    public static readonly Type secondType;

    public static readonly Type thirdType;

    /// <summary>
    /// IsGenericType is checked first because GetGenericTypeDefinition throws
    /// InvalidOperationException on a non-generic type. A null type throws NullReferenceException.
    /// </summary>
    public static bool IsGenericOf(Type type)
    {
        return type.IsGenericType && type.GetGenericTypeDefinition() == TypeSymbols.GenericTypeDefinition;
    }
}

/// <summary>
/// An item of kind 1. Owner, Name and IsEnabled are stored exactly as given, with no checks.
/// </summary>
sealed class CommandEntry : ItemBase
{
    private ItemDescriptor owner;

    private string name;

    private bool isEnabled;

    public CommandEntry()
    {
    }

    public ItemDescriptor Owner()
    {
        return this.owner;
    }

    public void Owner(ItemDescriptor value)
    {
        this.owner = value;
    }

    public string Name()
    {
        return this.name;
    }

    public void Name(string value)
    {
        this.name = value;
    }

    public bool IsEnabled()
    {
        return this.isEnabled;
    }

    public void IsEnabled(bool value)
    {
        this.isEnabled = value;
    }

    public override byte Kind()
    {
        return 1;
    }
}

internal static class BitMasks
{
    /// <summary>
    /// Keeps only the top 8 bits. For example, 0x12345678 becomes 0x12000000. Any value with bit 31
    /// set stays negative, so -1 becomes -16777216.
    /// </summary>
    public static int MaskHighByte(int value)
    {
        return value & -16777216;
    }
}

/// <summary>
/// Swaps each fixed 20-character placeholder for a numbered label.
/// </summary>
public static class TokenReplacer
{
    /// <summary>
    /// This is an extension on string. A null text throws NullReferenceException at the first
    /// Replace, and an empty text comes back empty. Every occurrence of a placeholder is replaced,
    /// not only the first.
    /// </summary>
    public static string ReplaceTokens(this string text)
    {
        // The loop runs each index exactly once, so the replacements are done in ascending order,
        // 0 to 104. Each placeholder is tested against text already changed by the earlier ones.
        // The inserted labels contain a colon and a space, and no placeholder does, so a later
        // placeholder cannot match inside an inserted label.
        for (int index = 0; index < 105; index++)
        {
            if (index == 0)
            {
                text = text.Replace("H6uzMLr1v3r5j8a7cy9N", TokenReplacer.FormatToken(0));
            }
            if (index == 1)
            {
                text = text.Replace("KDzGaZtBo6TDa5SQcw2s", TokenReplacer.FormatToken(1));
            }
            if (index == 2)
            {
                text = text.Replace("eKns1RShXA3INadW5Mxo", TokenReplacer.FormatToken(2));
            }
            if (index == 3)
            {
                text = text.Replace("Ej4N6gqlAYE6i1wZR036", TokenReplacer.FormatToken(3));
            }
            if (index == 4)
            {
                text = text.Replace("FzIq0iBsqRkWgGyilEq4", TokenReplacer.FormatToken(4));
            }
            if (index == 5)
            {
                text = text.Replace("gBzmtTC5JRO27VN7C6tA", TokenReplacer.FormatToken(5));
            }
            if (index == 6)
            {
                text = text.Replace("3wQvt9QXsa2wFKqSnYlC", TokenReplacer.FormatToken(6));
            }
            if (index == 7)
            {
                text = text.Replace("wfiVnWffOGzsHmp5wKmQ", TokenReplacer.FormatToken(7));
            }
            if (index == 8)
            {
                text = text.Replace("bdzfCrNC0bm9BL0fOU02", TokenReplacer.FormatToken(8));
            }
            if (index == 9)
            {
                text = text.Replace("90Qa3ItlL6A1BigdGiHB", TokenReplacer.FormatToken(9));
            }
            if (index == 10)
            {
                text = text.Replace("WB2j2cnsq0vh10Sbwkhl", TokenReplacer.FormatToken(10));
            }
            if (index == 11)
            {
                text = text.Replace("XIQuTYWq9angb3SCp2BW", TokenReplacer.FormatToken(11));
            }
            if (index == 12)
            {
                text = text.Replace("NMxvT7nivZLyRDMNxOqR", TokenReplacer.FormatToken(12));
            }
            if (index == 13)
            {
                text = text.Replace("2y9fvOVyzsLG1Y5veS18", TokenReplacer.FormatToken(13));
            }
            if (index == 14)
            {
                text = text.Replace("7b6bPoOMzs9sdrvrBwPQ", TokenReplacer.FormatToken(14));
            }
            if (index == 15)
            {
                text = text.Replace("L9383sNOFGlTOqDcTfkD", TokenReplacer.FormatToken(15));
            }
            if (index == 16)
            {
                text = text.Replace("APEmgTWwRKgtFjpBR4pz", TokenReplacer.FormatToken(16));
            }
            if (index == 17)
            {
                text = text.Replace("ug8rXjp6yGIWfXqcwIpG", TokenReplacer.FormatToken(17));
            }
            if (index == 18)
            {
                text = text.Replace("MTapoOtVn7m8wQQiK4ES", TokenReplacer.FormatToken(18));
            }
            if (index == 19)
            {
                text = text.Replace("nb76Fl7F6Ran2iR2"+
                    "iPnJ", TokenReplacer.FormatToken(19));
            }
            if (index == 20)
            {
                text = text.Replace("oP7ALnAUjM6docY8"+
                    "aE8s", TokenReplacer.FormatToken(20));
            }
            if (index == 21)
            {
                text = text.Replace("JsADMUGcPe9KLwI3"+
                    "ByPz", TokenReplacer.FormatToken(21));
            }
            if (index == 22)
            {
                text = text.Replace("tGu1EaKL8Yste8up"+
                    "dwGd", TokenReplacer.FormatToken(22));
            }
            if (index == 23)
            {
                text = text.Replace("WbQv3cSYVCiPUO0G"+
                    "oNe2", TokenReplacer.FormatToken(23));
            }
            if (index == 24)
            {
                text = text.Replace("DUJyKFIAzlH22yxq"+
                    "9sjT", TokenReplacer.FormatToken(24));
            }
            if (index == 25)
            {
                text = text.Replace("uo9UeS8MEJJdjpzE"+
                    "OAdD", TokenReplacer.FormatToken(25));
            }
            if (index == 26)
            {
                text = text.Replace("56klsRbp3ERDCgjd"+
                    "DAuq", TokenReplacer.FormatToken(26));
            }
            if (index == 27)
            {
                text = text.Replace("SGKxduBoUgQVuuAG"+
                    "u80T", TokenReplacer.FormatToken(27));
            }
            if (index == 28)
            {
                text = text.Replace("aqtoLRmCBEgcoaHb"+
                    "Fo6y", TokenReplacer.FormatToken(28));
            }
            if (index == 29)
            {
                text = text.Replace("JDXPbWO2Ta15mNFQ"+
                    "URNa", TokenReplacer.FormatToken(29));
            }
            if (index == 30)
            {
                text = text.Replace("j7bNbPXgZBciRKVT"+
                    "YO86", TokenReplacer.FormatToken(30));
            }
            if (index == 31)
            {
                text = text.Replace("JwjZYn2LGEZmpYmj"+
                    "1iPT", TokenReplacer.FormatToken(31));
            }
            if (index == 32)
            {
                text = text.Replace("YdfIRwQqyD5b5IFB"+
                    "nlc8", TokenReplacer.FormatToken(32));
            }
            if (index == 33)
            {
                text = text.Replace("J7SsLfDUoIyAFUFc"+
                    "qY6p", TokenReplacer.FormatToken(33));
            }
            if (index == 34)
            {
                text = text.Replace("msE9t8Acgi8UOrTf"+
                    "SkrQ", TokenReplacer.FormatToken(34));
            }
            if (index == 35)
            {
                text = text.Replace("Xc8XfvDdOZ9HpC6m"+
                    "msfd", TokenReplacer.FormatToken(35));
            }
            if (index == 36)
            {
                text = text.Replace("5LyEP7kH06AAu5XL"+
                    "ZRui", TokenReplacer.FormatToken(36));
            }
            if (index == 37)
            {
                text = text.Replace("h0c7aZSt3oLKlHis"+
                    "LEZA", TokenReplacer.FormatToken(37));
            }
            if (index == 38)
            {
                text = text.Replace("r7lBWnaV2BLjLuDd"+
                    "gFmX", TokenReplacer.FormatToken(38));
            }
            if (index == 39)
            {
                text = text.Replace("A1cZ16JCHFzqLu22"+
                    "NyT4", TokenReplacer.FormatToken(39));
            }
            if (index == 40)
            {
                text = text.Replace("WsG4aNicUI6czlNc"+
                    "2Wk2", TokenReplacer.FormatToken(40));
            }
            if (index == 41)
            {
                text = text.Replace("SUrPJriF1XSdWzIZ"+
                    "dBMp", TokenReplacer.FormatToken(41));
            }
            if (index == 42)
            {
                text = text.Replace("UycuxBYtpKF5cp6L"+
                    "p3uc", TokenReplacer.FormatToken(42));
            }
            if (index == 43)
            {
                text = text.Replace("ie7SoSivsOiOeRFs"+
                    "GwdD", TokenReplacer.FormatToken(43));
            }
            if (index == 44)
            {
                text = text.Replace("GF5MEKnP4KYan1gF"+
                    "VTEG", TokenReplacer.FormatToken(44));
            }
            if (index == 45)
            {
                text = text.Replace("fm7X89O3QHWsx2ha"+
                    "96S4", TokenReplacer.FormatToken(45));
            }
            if (index == 46)
            {
                text = text.Replace("yPTCflSBwLc5yWi1"+
                    "imv3", TokenReplacer.FormatToken(46));
            }
            if (index == 47)
            {
                text = text.Replace("KGIB6je9Hg2pja3g"+
                    "tmmf", TokenReplacer.FormatToken(47));
            }
            if (index == 48)
            {
                text = text.Replace("xC9j4hwC3UKBHyRy"+
                    "KwBq", TokenReplacer.FormatToken(48));
            }
            if (index == 49)
            {
                text = text.Replace("DSC36pWnjYT3ShNS"+
                    "k7FD", TokenReplacer.FormatToken(49));
            }
            if (index == 50)
            {
                text = text.Replace("OFLBBMNDpAJqrMFs"+
                    "dL8T", TokenReplacer.FormatToken(50));
            }
            if (index == 51)
            {
                text = text.Replace("gbtDoo3hT499EJEb"+
                    "FgoB", TokenReplacer.FormatToken(51));
            }
            if (index == 52)
            {
                text = text.Replace("9sTLtJESEGwPbsCD"+
                    "900g", TokenReplacer.FormatToken(52));
            }
            if (index == 53)
            {
                text = text.Replace("PhcB5vXqt6Ori8Vr"+
                    "Uso3", TokenReplacer.FormatToken(53));
            }
            if (index == 54)
            {
                text = text.Replace("3e97G2y7zRH9xeC2"+
                    "Ckf2", TokenReplacer.FormatToken(54));
            }
            if (index == 55)
            {
                text = text.Replace("4crjy64o1p7HLhW0"+
                    "tjHN", TokenReplacer.FormatToken(55));
            }
            if (index == 56)
            {
                text = text.Replace("bbD1ViVMEUyfZxOL"+
                    "Mpm0", TokenReplacer.FormatToken(56));
            }
            if (index == 57)
            {
                text = text.Replace("K2Ii1FYdbUT6ITls"+
                    "qKG5", TokenReplacer.FormatToken(57));
            }
            if (index == 58)
            {
                text = text.Replace("iqY0ENnswYlOpkvQ"+
                    "NPvH", TokenReplacer.FormatToken(58));
            }
            if (index == 59)
            {
                text = text.Replace("cjFWbF7YUCOcSI5D"+
                    "oSff", TokenReplacer.FormatToken(59));
            }
            if (index == 60)
            {
                text = text.Replace("wKLBNNhMHoG3o1bC"+
                    "vVYq", TokenReplacer.FormatToken(60));
            }
            if (index == 61)
            {
                text = text.Replace("c13lhHrEGqzGaq31"+
                    "yYnO", TokenReplacer.FormatToken(61));
            }
            if (index == 62)
            {
                text = text.Replace("pmK0RnH8ZwNg8u3a"+
                    "5qNi", TokenReplacer.FormatToken(62));
            }
            if (index == 63)
            {
                text = text.Replace("Kcs3o9aLtg73MLqL"+
                    "6069", TokenReplacer.FormatToken(63));
            }
            if (index == 64)
            {
                text = text.Replace("2kptwYRRc6FbbWNG"+
                    "cGxa", TokenReplacer.FormatToken(64));
            }
            if (index == 65)
            {
                text = text.Replace("aaHa8bzHv020nXrg"+
                    "wKRe", TokenReplacer.FormatToken(65));
            }
            if (index == 66)
            {
                text = text.Replace("EsRaJ2qYd2RI4cYh"+
                    "sawt", TokenReplacer.FormatToken(66));
            }
            if (index == 67)
            {
                text = text.Replace("FmDFA31PwvLPAzmc"+
                    "ikWF", TokenReplacer.FormatToken(67));
            }
            if (index == 68)
            {
                text = text.Replace("7dQx7WoOxDJ27C0F"+
                    "50yR", TokenReplacer.FormatToken(68));
            }
            if (index == 69)
            {
                text = text.Replace("5t1fD0NLLILYYk9p"+
                    "jIka", TokenReplacer.FormatToken(69));
            }
            if (index == 70)
            {
                text = text.Replace("K4YYMbtu8mU8wV39"+
                    "fX6C", TokenReplacer.FormatToken(70));
            }
            if (index == 71)
            {
                text = text.Replace("QEWs3w7hgcfsvoX4"+
                    "CbcA", TokenReplacer.FormatToken(71));
            }
            if (index == 72)
            {
                text = text.Replace("w3Rcc0Y1p988JhMX"+
                    "sD8J", TokenReplacer.FormatToken(72));
            }
            if (index == 73)
            {
                text = text.Replace("dW9NFX0sLO9Gwplj"+
                    "XrCh", TokenReplacer.FormatToken(73));
            }
            if (index == 74)
            {
                text = text.Replace("3EpfjlbumpM2JYqN"+
                    "9DIY", TokenReplacer.FormatToken(74));
            }
            if (index == 75)
            {
                text = text.Replace("tAxdjq5HcCZbqKkg"+
                    "4JE8", TokenReplacer.FormatToken(75));
            }
            if (index == 76)
            {
                text = text.Replace("sLIGYAMUykB5puCZ"+
                    "NpVg", TokenReplacer.FormatToken(76));
            }
            if (index == 77)
            {
                text = text.Replace("y0tVCTgUwqDyD9DP"+
                    "N14h", TokenReplacer.FormatToken(77));
            }
            if (index == 78)
            {
                text = text.Replace("Ui6Ap48OreCjyS2O"+
                    "VL4t", TokenReplacer.FormatToken(78));
            }
            if (index == 79)
            {
                text = text.Replace("UYwPjLHXJOLsKdDb"+
                    "Sw6f", TokenReplacer.FormatToken(79));
            }
            if (index == 80)
            {
                text = text.Replace("LGrmEIISLWDczsPw"+
                    "C34m", TokenReplacer.FormatToken(80));
            }
            if (index == 81)
            {
                text = text.Replace("MpZtvwoLD8X7DMBf"+
                    "F4wt", TokenReplacer.FormatToken(81));
            }
            if (index == 82)
            {
                text = text.Replace("OkdA2LzZPGKXsKdK"+
                    "r932", TokenReplacer.FormatToken(82));
            }
            if (index == 83)
            {
                text = text.Replace("q9hEAo7RASFJo5gE"+
                    "h3EY", TokenReplacer.FormatToken(83));
            }
            if (index == 84)
            {
                text = text.Replace("BnsH2prOVrUxplL5"+
                    "ta92", TokenReplacer.FormatToken(84));
            }
            if (index == 85)
            {
                text = text.Replace("jM9n9EaLJEFBexuW"+
                    "kyTi", TokenReplacer.FormatToken(85));
            }
            if (index == 86)
            {
                text = text.Replace("RwZYRbeyUs11jAf4"+
                    "8Uai", TokenReplacer.FormatToken(86));
            }
            if (index == 87)
            {
                text = text.Replace("0gmvrdquUp8gXN12"+
                    "O4ze", TokenReplacer.FormatToken(87));
            }
            if (index == 88)
            {
                text = text.Replace("F6TqDRwtRwRRZRGR"+
                    "7kHI", TokenReplacer.FormatToken(88));
            }
            if (index == 89)
            {
                text = text.Replace("na25So87gbWtVFIM"+
                    "xDSN", TokenReplacer.FormatToken(89));
            }
            if (index == 90)
            {
                text = text.Replace("TNkdtN8zi3yTRTqz"+
                    "DvRE", TokenReplacer.FormatToken(90));
            }
            if (index == 91)
            {
                text = text.Replace("qybnpG0wfcJ5iQm8"+
                    "mIUm", TokenReplacer.FormatToken(91));
            }
            if (index == 92)
            {
                text = text.Replace("cfqd7TBPf1Vcj3L3"+
                    "ok8f", TokenReplacer.FormatToken(92));
            }
            if (index == 93)
            {
                text = text.Replace("PiyzENll4dsqP1Xt"+
                    "PEmo", TokenReplacer.FormatToken(93));
            }
            if (index == 94)
            {
                text = text.Replace("VG3ekBndMvx4kt6M"+
                    "m2Bw", TokenReplacer.FormatToken(94));
            }
            if (index == 95)
            {
                text = text.Replace("VFixvi1FwqN3l9CE"+
                    "j1z0", TokenReplacer.FormatToken(95));
            }
            if (index == 96)
            {
                text = text.Replace("hdBHkfGRaglvEa0x"+
                    "brlZ", TokenReplacer.FormatToken(96));
            }
            if (index == 97)
            {
                text = text.Replace("jxXXvf73bsAcRE3c"+
                    "O4pr", TokenReplacer.FormatToken(97));
            }
            if (index == 98)
            {
                text = text.Replace("vhO9yqlKero3zhAl"+
                    "Vgt3", TokenReplacer.FormatToken(98));
            }
            if (index == 99)
            {
                text = text.Replace("feIFfjjLsCRp8vjh"+
                    "cNxh", TokenReplacer.FormatToken(99));
            }
            if (index == 100)
            {
                text = text.Replace("e2nVFy3omV0te2B4"+
                    "phcW", TokenReplacer.FormatToken(100));
            }
            if (index == 101)
            {
                text = text.Replace("Zqn8DcJaXDV9TE1T"+
                    "6iNa", TokenReplacer.FormatToken(101));
            }
            if (index == 102)
            {
                text = text.Replace("dOxCjpDflOzsTXg2"+
                    "cqmA", TokenReplacer.FormatToken(102));
            }
            if (index == 103)
            {
                // This placeholder is split 18 + 2 rather than 16 + 4, but it is still 20
                // characters like the rest.
                text = text.Replace("RW8BwqUaXJTU4e2ETl"+
                    "55", TokenReplacer.FormatToken(103));
            }
            if (index == 104)
            {
                text = text.Replace("vZD2Q9eAsykrKsKl"+
                    "0ufB", TokenReplacer.FormatToken(104));
            }
        }
        return text;
    }

    /// <summary>
    /// The label is the fixed prefix followed by the number. For example, FormatToken(7) gives
    /// "关注公众号: 7" and FormatToken(104) gives "关注公众号: 104".
    /// </summary>
    public static string FormatToken(int value)
    {
        return string.Format("关注公众号: {0}", value);
    }
}

public sealed class StringPair
{
    private string first;

    private string second;

    public StringPair()
    {
    }

    public string First()
    {
        return this.first;
    }

    public void First(string value)
    {
        this.first = value;
    }

    public string Second()
    {
        return this.second;
    }

    public void Second(string value)
    {
        this.second = value;
    }
}

/// <summary>
/// Fetches the whole body of a URL with a GET request, a fixed browser identity and a fixed
/// referrer.
/// </summary>
public sealed class HttpDownloader
{
    /// <summary>
    /// This is static, so changing it changes the identity sent by every downloader instance,
    /// including requests started after the change.
    /// </summary>
    public static string UserAgent = "Mozilla/5.0 (Windows; U; Windows NT 6.1; en-us) AppleWebKit/534.50 (KHTML, like Gecko) Version/5.1 Safari/534.50";

    public int Attempts;

    /// <summary>
    /// One container per instance. Cookies set by a response are sent on later requests made by the
    /// same instance.
    /// </summary>
    public CookieContainer Cookies = new CookieContainer();

    private readonly string referer = "https://mp.weixin.qq.com/s";

    public byte[] DownloadBytes(string url)
    {
        try
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            // With keep-alive off, the connection is closed after each request instead of being
            // pooled for the next call.
            request.KeepAlive = false;
            // The timeout is in milliseconds: 60000 ms is 60 seconds for getting the response.
            // GetResponse throws WebException when it runs out.
            request.Timeout = 60000;
            request.UserAgent = HttpDownloader.UserAgent;
            request.Referer = this.referer;
            request.Accept = "*/*";
            // The field is public and can be set to null from outside, so the container is
            // recreated here before it is attached to the request.
            if (this.Cookies == null)
            {
                this.Cookies = new CookieContainer();
            }
            request.CookieContainer = this.Cookies;
            // GetResponse throws WebException for error status codes, so only success responses
            // reach the reading code below.
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            Stream stream = response.GetResponseStream();
            // ContentLength is -1 when the response has no Content-Length header.
            int remaining = (int)response.ContentLength;
            // When the length is unknown, the body is read to the end of the stream, and the array
            // returned is exactly as long as the data received.
            if (remaining < 0)
            {
                MemoryStream content = new MemoryStream();
                stream.CopyTo(content);
                stream.Close();
                response.Close();
                return content.ToArray();
            }
            // When the length is known, the buffer is sized from the header. The returned array
            // always has that length, and any bytes the server does not send before the stream
            // ends stay zero.
            int offset = 0;
            byte[] buffer = new byte[remaining];
            while (remaining > 0)
            {
                // Read may return fewer bytes than asked for, so the offset and the remaining
                // count advance by what was actually read.
                int read = stream.Read(buffer, offset, remaining);
                // A read of 0 means the stream has ended, so the loop stops rather than spinning
                // on a short body.
                if (read == 0)
                {
                    break;
                }
                remaining -= read;
                offset += read;
            }
            stream.Close();
            response.Close();
            return buffer;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
}

abstract partial class ObjectNodeBase
{
    private Type nodeType;


    public abstract void SetValue(object value);

    public abstract ObjectNodeBase Assign(ObjectNodeBase value);

    public abstract ObjectNodeBase Clone();
}

/// <summary>
/// A node that holds one byte, of kind 6. Conversions either wrap or throw, depending on the source
/// type; see SetValue and Assign.
/// </summary>
sealed class ByteNode : ObjectNodeBase
{
    private byte value;

    public ByteNode()
    {
    }

    public byte Value()
    {
        return this.value;
    }

    public void Value(byte value)
    {
        this.value = value;
    }

    /// <summary>
    /// Copies the byte and the tag into a new node, so changing one node later does not
    /// change the other.
    /// </summary>
    public override ObjectNodeBase Clone()
    {
        ByteNode clone = new ByteNode();
        clone.Value(this.value);
        clone.SetTag(base.GetTag());
        return clone;
    }

    /// <summary>
    /// The byte is boxed, so callers get a System.Byte object.
    /// </summary>
    public override object GetValue()
    {
        return this.Value();
    }

    /// <summary>
    /// For the integral types below, the explicit casts keep only the low 8 bits when unchecked, so
    /// 300 gives 44 and -1 gives 255. Float and double are truncated toward zero, so 3.9 gives 3.
    /// Out-of-range float results are not defined when unchecked.
    /// </summary>
    public override void SetValue(object value)
    {
        if (value is short)
        {
            this.Value((byte)(short)value);
            return;
        }
        if (value is int)
        {
            this.Value((byte)(int)value);
            return;
        }
        if (value is long)
        {
            this.Value((byte)(long)value);
            return;
        }
        if (value is ushort)
        {
            this.Value((byte)(ushort)value);
            return;
        }
        if (value is uint)
        {
            this.Value((byte)(uint)value);
            return;
        }
        if (value is ulong)
        {
            this.Value((byte)(ulong)value);
            return;
        }
        if (value is float)
        {
            this.Value((byte)(float)value);
            return;
        }
        if (value is double)
        {
            this.Value((byte)(double)value);
            return;
        }
        // Everything else goes through Convert.ToByte, which checks range. A negative sbyte or a
        // string like "300" throws OverflowException instead of wrapping. Decimals round half to
        // even, so 2.5 gives 2. Strings are parsed with the current culture, and null gives 0.
        this.Value(System.Convert.ToByte(value));
    }

    public override int GetKind()
    {
        return 6;
    }

    /// <summary>
    /// The source's tag is copied before the kind check, so an unknown kind throws
    /// ArgumentOutOfRangeException after the tag has already changed.
    /// </summary>
    public override ObjectNodeBase Assign(ObjectNodeBase value)
    {
        base.SetTag(value.GetTag());
        switch (value.GetKind())
        {
            // Kinds 22, 21 and 3 go through Convert.ToByte, so values outside 0 to 255 throw
            // OverflowException. The other kinds use casts and keep only the low 8 bits.
            case 22:
                this.Value(System.Convert.ToByte(((ByteValue)value).GetSByte()));
                break;
            case 6:
                this.Value(((ByteNode)value).Value());
                break;
            case 1:
                this.Value((byte)((ShortVariant)value).GetShort());
                break;
            case 17:
                this.Value((byte)((Int64Value)value).GetInt64());
                break;
            case 19:
                this.Value((byte)((Int64Value2)value).GetUInt64());
                break;
            case 0:
                this.Value((byte)((BoolValue)value).GetInt32());
                break;
            case 21:
                this.Value(System.Convert.ToByte(((FloatValue)value).GetFloat()));
                break;
            case 23:
                this.Value((byte)((DoubleValue)value).GetDouble());
                break;
            case 14:
                this.Value((byte)((BoolNode)value).GetUInt32());
                break;
            case 16:
                // The value goes through int before byte, so only its low 8 bits are kept.
                this.Value((byte)(int)((IntPtrValue)value).GetIntPtr());
                break;
            case 20:
                this.Value((byte)(uint)((NativeIntValue)value).GetUIntPtr());
                break;
            case 18:
                this.Value((byte)((UShortValue)value).GetUShort());
                break;
            case 24:
                this.Value((byte)((DecimalValue)value).GetDecimal());
                break;
            case 10:
                this.Value((byte)((CharValue)value).GetChar());
                break;
            case 3:
                this.Value(System.Convert.ToByte(((ObjectValue)value).GetObject()));
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
        return this;
    }
}
