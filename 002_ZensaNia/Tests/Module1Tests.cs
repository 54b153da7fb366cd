/*
 * Exercises Module1's pointer-based helpers from xUnit by passing each one null-terminated ASCII
 * bytes built by Z and pinned with fixed, so the helpers get stable addresses. Each test stands
 * alone, and the tests need no particular order.
 */
using System;
using System.Text;
using Xunit;
using ZensaNia;

public unsafe class Module1Tests
{
    /// <summary>
    /// Z appends a terminator and pads with zeros up to size, so a size of 260 leaves room for
    /// ForcePathAddExtension to lengthen the string in place.
    /// </summary>
    static byte[] Z(string s, int size = 0) { var b = Encoding.ASCII.GetBytes(s + "\0"); Array.Resize(ref b, Math.Max(size, b.Length)); return b; }

    [Theory]
    [InlineData('7', 7)]
    [InlineData('C', 12)]
    [InlineData('c', 12)]
    [InlineData('#', 35)]
    public void GetMapLabelValueIndex_BucketsDigitsAndLettersCaseBlind(char c, int index) =>
        Assert.Equal(index, Module1.GetMapLabelValueIndex((sbyte)c));

    [Fact]
    public void Hash_seq_IsFnv1a()
    {
        fixed (byte* a = Z("a"))
        {
            // With length 0 no byte is folded in, so the hash stays at the FNV-1a offset basis;
            // the next call folds in the single byte of "a".
            Assert.Equal(2166136261u, Module1._Hash_seq(a, 0));
            Assert.Equal(0xE40C292Cu, Module1._Hash_seq(a, 1));
        }
    }

    [Fact]
    public void Allocators_GiveNullForOverflowAndZeroCount()
    {
        // 65536 times 65537 is just past 2^32, so the count-times-size product overflows and the
        // allocator must refuse it.
        Assert.True(Module1.AtlCoTaskMemCAlloc(65536, 65537) == null);
        Assert.True(Module1._Allocate(0, 8, false) == null);
    }

    [Fact]
    public void ArchiveArrays_ThrowOnNullElementsWithCount()
    {
        Assert.Throws<ArgumentException>(() => Module1.SerializeElements(null, (uint*)null, 1));
        Assert.Throws<ArgumentException>(() => Module1.SerializeElements(null, (int*)null, 1));
    }

    [Fact]
    public void CheckFileExistence_FindsOnlyExistingNamedFiles()
    {
        fixed (byte* here = Z(typeof(Module1Tests).Assembly.Location), missing = Z("/no/such/file.xml"), empty = Z(""))
        {
            // The test assembly's own path is a file that surely exists; an empty name must count
            // as not found.
            Assert.Equal(1, Module1.CheckFileExistence((sbyte*)here));
            Assert.Equal(0, Module1.CheckFileExistence((sbyte*)missing));
            Assert.Equal(0, Module1.CheckFileExistence((sbyte*)empty));
        }
    }

    [Theory]
    [InlineData("labels", "labels.xml")]
    [InlineData("labels.XML", "labels.XML")]
    [InlineData("labels.txt", "labels.txt.xml")]
    public void ForcePathAddExtension_AppendsUnlessSameExtension(string path, string expected)
    {
        var buffer = Z(path, 260);
        fixed (byte* p = buffer, ext = Z(".xml"))
            Module1.ForcePathAddExtension((sbyte*)p, (sbyte*)ext, 260);
        Assert.Equal(expected, Encoding.ASCII.GetString(buffer).TrimEnd('\0'));
    }

    [Fact]
    public void GetProcessInfoForPID_FindsOwnProcessOnly()
    {
        byte* entry = stackalloc byte[296];
        Assert.Equal(1, Module1.GetProcessInfoForPID((uint)Environment.ProcessId, (tagPROCESSENTRY32*)entry));
        Assert.Equal(0, Module1.GetProcessInfoForPID(0x7FFFFFF0, (tagPROCESSENTRY32*)entry));
    }
}
