using System;
using System.Linq;

/// <summary>
/// A node that holds one value and says its kind. The tag is the node's type, copied by Clone and
/// Assign.
/// </summary>
abstract partial class ObjectNodeBase
{
    public abstract object GetValue();

    public abstract int GetKind();

    public Type GetTag()
    {
        return this.nodeType;
    }

    public void SetTag(Type value)
    {
        this.nodeType = value;
    }
}

/// <summary>
/// A node whose value lies elsewhere, such as a field of an object.
/// </summary>
abstract class ValueNode : ObjectNodeBase
{
}

/// <summary>
/// A node whose value is an element that it points at, with a slot number. Its value is the element,
/// and Assign is CopyFrom.
/// </summary>
abstract class ComparableBase : ObjectNodeBase
{
    private int slot;

    public int GetSlot()
    {
        return this.slot;
    }

    public void SetSlot(int value)
    {
        this.slot = value;
    }

    public abstract object GetElement();

    public abstract void SetElement(object value);

    public abstract ObjectNodeBase CopyFrom(ObjectNodeBase x);

    public abstract bool IsValueEqual(ComparableBase n);

    public override object GetValue()
    {
        return GetElement();
    }

    public override void SetValue(object value)
    {
        SetElement(value);
    }

    public override ObjectNodeBase Assign(ObjectNodeBase x)
    {
        return CopyFrom(x);
    }
}

/// <summary>
/// A node that holds one value of type T. SetValue takes a T as it is and converts any other value
/// with Convert, which throws when it cannot. Assign takes only a node of the same kind, and copies
/// the tag before the kind check, as the other nodes do.
/// </summary>
abstract class ValueHolder<T> : ObjectNodeBase
{
    protected T value;

    public override object GetValue()
    {
        return this.value;
    }

    public override void SetValue(object value)
    {
        this.value = value is T ? (T)value : (T)Convert.ChangeType(value, typeof(T));
    }

    /// <summary>
    /// The value is a value type, so the clone does not change with its source.
    /// </summary>
    public override ObjectNodeBase Clone()
    {
        return (ObjectNodeBase)MemberwiseClone();
    }

    public override ObjectNodeBase Assign(ObjectNodeBase x)
    {
        SetTag(x.GetTag());
        if (x.GetKind() != GetKind())
        {
            throw new ArgumentOutOfRangeException();
        }
        this.value = ((ValueHolder<T>)x).value;
        return this;
    }
}

/// <summary>
/// Kind 0. Its value is a number: callers cast GetInt32() to double, ushort and byte.
/// </summary>
sealed class BoolValue : ValueHolder<int>
{
    public int GetInt32()
    {
        return this.value;
    }

    public override int GetKind()
    {
        return 0;
    }
}

sealed class ShortVariant : ValueHolder<short>
{
    public short GetShort()
    {
        return this.value;
    }

    public override int GetKind()
    {
        return 1;
    }
}

sealed class CharValue : ValueHolder<char>
{
    public char GetChar()
    {
        return this.value;
    }

    public override int GetKind()
    {
        return 10;
    }
}

/// <summary>
/// Kind 14, the unsigned counterpart of BoolValue.
/// </summary>
sealed class BoolNode : ValueHolder<uint>
{
    public uint GetUInt32()
    {
        return this.value;
    }

    public override int GetKind()
    {
        return 14;
    }
}

sealed class IntPtrValue : ValueHolder<IntPtr>
{
    public IntPtr GetIntPtr()
    {
        return this.value;
    }

    public override int GetKind()
    {
        return 16;
    }
}

sealed class Int64Value : ValueHolder<long>
{
    public long GetInt64()
    {
        return this.value;
    }

    public override int GetKind()
    {
        return 17;
    }
}

/// <summary>
/// Kind 19, the unsigned counterpart of Int64Value.
/// </summary>
sealed class Int64Value2 : ValueHolder<ulong>
{
    public ulong GetUInt64()
    {
        return this.value;
    }

    public override int GetKind()
    {
        return 19;
    }
}

/// <summary>
/// Kind 20, the unsigned counterpart of IntPtrValue.
/// </summary>
sealed class NativeIntValue : ValueHolder<UIntPtr>
{
    public UIntPtr GetUIntPtr()
    {
        return this.value;
    }

    public override int GetKind()
    {
        return 20;
    }
}

sealed class FloatValue : ValueHolder<float>
{
    public float GetFloat()
    {
        return this.value;
    }

    public override int GetKind()
    {
        return 21;
    }
}

/// <summary>
/// Kind 22, a signed byte: callers pass it through Convert.ToByte, which refuses a negative one.
/// </summary>
sealed class ByteValue : ValueHolder<sbyte>
{
    public sbyte GetSByte()
    {
        return this.value;
    }

    public override int GetKind()
    {
        return 22;
    }
}

sealed class DecimalValue : ValueHolder<decimal>
{
    public decimal GetDecimal()
    {
        return this.value;
    }

    public override int GetKind()
    {
        return 24;
    }
}

/// <summary>
/// A list of values, such as ByteBuffer.
/// </summary>
abstract class ListBase
{
}

internal sealed partial class ByteBuffer
{
    /// <summary>
    /// A byte is stored shifted by its position, so the same byte reads differently at each index.
    /// </summary>
    private static byte EncodeByte(byte value, int index)
    {
        return (byte)(value + index);
    }

    private static byte DecodeByte(byte stored, int index)
    {
        return (byte)(stored - index);
    }
}

abstract class ItemBase
{
    public abstract byte Kind();
}

sealed class ItemDescriptor
{
}

static class ArrayEquality
{
    /// <summary>
    /// True when both arrays are null, or hold the same elements in the same order.
    /// </summary>
    public static bool ArraysEqual(int[] first, int[] second)
    {
        return first == second || (first != null && second != null && first.SequenceEqual(second));
    }
}
