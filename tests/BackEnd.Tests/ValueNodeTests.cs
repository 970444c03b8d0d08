using System;
using Xunit;

public class ValueNodeTests
{
    private static T Node<T>(object value) where T : ObjectNodeBase, new()
    {
        T node = new T();
        node.SetValue(value);
        return node;
    }

    [Fact]
    public void SetValueWrapsOnCastsAndThrowsOnConvert()
    {
        Assert.Equal((byte)44, Node<ByteNode>(300).Value());
        Assert.Equal((byte)255, Node<ByteNode>(-1L).Value());
        Assert.Equal((byte)3, Node<ByteNode>(3.9).Value());
        Assert.Throws<OverflowException>(() => Node<ByteNode>("300"));

        Assert.Equal((ushort)4464, Node<UShortValue>(70000).GetUShort());
        Assert.Equal((ushort)65535, Node<UShortValue>((short)-1).GetUShort());
        Assert.Throws<OverflowException>(() => Node<UShortValue>(70000m));
    }

    [Fact]
    public void AssignConvertsEachKindByItsRule()
    {
        ByteNode target = new ByteNode();
        Assert.Equal((byte)44, ((ByteNode)target.Assign(Node<ShortVariant>(300))).Value());
        Assert.Equal((byte)255, ((ByteNode)target.Assign(Node<Int64Value2>(511UL))).Value());
        Assert.Equal((byte)2, ((ByteNode)target.Assign(Node<NativeIntValue>(new UIntPtr(258)))).Value());
        Assert.Equal((byte)7, ((ByteNode)target.Assign(Node<CharValue>('\u0107'))).Value());
        Assert.Throws<OverflowException>(() => target.Assign(Node<ByteValue>(-1)));

        UShortValue number = new UShortValue();
        Assert.Equal((ushort)3, ((UShortValue)number.Assign(Node<FloatValue>(2.6f))).GetUShort());
        Assert.Equal((ushort)2, ((UShortValue)number.Assign(Node<DoubleValue>(2.6))).GetUShort());

        DoubleValue real = new DoubleValue();
        Assert.Equal(1.0, ((DoubleValue)real.Assign(Node<BoolValue>(1))).GetDouble());
        Assert.Equal(2.5, ((DoubleValue)real.Assign(Node<DecimalValue>(2.5m))).GetDouble());
        Assert.Equal(2.5, ((DoubleValue)real.Assign(Node<ObjectValue>(2.5))).GetDouble());
        Assert.Equal(2.0, ((DoubleValue)real.Assign(Node<ObjectValue>(2))).GetDouble());
    }

    [Fact]
    public void CloneKeepsTheValueAndTagButNotTheLink()
    {
        ByteNode source = Node<ByteNode>(5);
        source.SetTag(typeof(string));
        ObjectNodeBase clone = source.Clone();
        source.SetValue(6);
        Assert.Equal((byte)5, clone.GetValue());
        Assert.Equal(typeof(string), clone.GetTag());

        Int64Value number = Node<Int64Value>(40L);
        ObjectNodeBase copy = number.Clone();
        number.SetValue(41L);
        Assert.Equal(40L, copy.GetValue());

        DoubleValue real = Node<DoubleValue>(1.5);
        ObjectNodeBase other = real.Clone();
        real.SetValue(2.5);
        Assert.Equal(1.5, other.GetValue());
    }

    [Fact]
    public void AssignRefusesAKindThatItDoesNotTakeAfterCopyingTheTag()
    {
        ByteNode byteNode = new ByteNode();
        byteNode.SetTag(typeof(int));
        FieldReference field = new FieldReference();

        Assert.Throws<ArgumentOutOfRangeException>(() => field.Assign(byteNode));
        Assert.Equal(typeof(int), field.GetTag());
        Assert.Throws<ArgumentOutOfRangeException>(() => byteNode.Assign(field));
        Assert.Throws<ArgumentOutOfRangeException>(() => new DoubleValue().Assign(new ArrayValue()));
        Assert.Throws<ArgumentOutOfRangeException>(() => new ArrayValue().Assign(byteNode));
        Assert.Throws<ArgumentOutOfRangeException>(() => new Int64Value().Assign(new Int64Value2()));
    }

    private sealed class Holder
    {
        public int Count = 3;
    }

    [Fact]
    public void FieldAndArrayNodesReadAndWriteWhereTheyPoint()
    {
        Holder holder = new Holder();
        FieldReference field = new FieldReference();
        field.Instance(holder);
        field.Field(typeof(Holder).GetField("Count"));
        Assert.Equal(3, field.GetValue());
        field.SetValue(4);
        Assert.Equal(4, holder.Count);

        int[,] grid = new int[2, 2];
        ArrayValue cell = new ArrayValue();
        cell.SetArray(grid);
        cell.SetIndices(new[] { 1, 0 });
        cell.SetValue(9);
        Assert.Equal(9, grid[1, 0]);
        Assert.Equal(9, cell.GetValue());
        ArrayValue same = (ArrayValue)new ArrayValue().Assign(cell);
        Assert.True(same.IsValueEqual(cell));
        same.SetIndices(new[] { 0, 1 });
        Assert.False(same.IsValueEqual(cell));
    }

    [Fact]
    public void ByteBufferReadsBackWhatItStoresAndPadsGapsWithZeros()
    {
        ByteBuffer buffer = new ByteBuffer();
        byte value = 200;
        buffer.SetAt(3, ref value);
        byte read;

        Assert.Equal(4, buffer.Count);
        buffer.GetAt(3, out read);
        Assert.Equal((byte)200, read);
        buffer.GetAt(1, out read);
        Assert.Equal((byte)0, read);
    }
}
