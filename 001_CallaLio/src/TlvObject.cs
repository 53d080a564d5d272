/*
 * Reads and writes a flat byte buffer of type-length-value records. Each record is a caller-chosen
 * type byte, then a length byte that counts the bytes after it, then an encoding tag from
 * encodedType, then the value bytes. The set methods each build one record and append it to the
 * end of the buffer. The get methods call findTlv to find the first record with the requested type
 * at or after initialOffset, check with fitsValue that the declared length covers the tagged
 * value, and convert that value to the requested type. A missing, short or out-of-range record
 * gives the caller's default value, and numbers are stored and read in machine byte order.
 */
using System;
using System.Resources;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace CallaLio
{
    public class TlvObject
    {
        /// <summary>
        /// Overlays every numeric field on the same four bytes. A setter writes a value through one
        /// typed field and reads its bytes back through byte0 to byte3 in memory order. A 16-bit
        /// value fills only byte0 and byte1.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct TlvUnion
        {
            [FieldOffset(0)]
                public Int16 Signed16;
            [FieldOffset(0)]
                public UInt16 Unsigned16;
            [FieldOffset(0)]
                public Int32 Signed32;
            [FieldOffset(0)]
                public UInt32 Unsigned32;
            [FieldOffset(0)]
                public float Float;
            [FieldOffset(0)]
                public byte byte0;
            [FieldOffset(1)]
                public byte byte1;
            [FieldOffset(2)]
                public byte byte2;
            [FieldOffset(3)]
                public byte byte3;
        };

        /// <summary>
        /// These numbers are the tag bytes written after each record's length byte, so renumbering
        /// any of them changes how existing buffers are read.
        /// </summary>
        enum encodedType : byte
        {
            /// <summary>
            /// The getters also switch to this value when a record is too short for its tag, which
            /// sends them into their default branch.
            /// </summary>
            tUndefined = 0,
            tSigned8 = 1,
            tUnsigned8 = 2,
            tSigned16 = 3,
            tUnsigned16 = 4,
            tSigned32 = 5,
            tUnsigned32 = 6,
            tFloat = 7,
            tString = 8,
            /// <summary>
            /// A record with this tag holds further records as its value. getEmbeddedTlvObject
            /// opens such a record, and every scalar getter falls through to its default for it.
            /// </summary>
            tEmbeddedTlv = 9,
            tMax
        };

        /// <summary>
        /// The concatenated records. Each append replaces this array with a larger one.
        /// </summary>
        byte[] buffer;
        /// <summary>
        /// The index where record scanning starts. It is nonzero only for objects built over an
        /// existing buffer, such as the one getEmbeddedTlvObject returns.
        /// </summary>
        int initialOffset;

        /// <summary>
        /// An empty object: findTlv returns -1 at once, so every getter returns its default until a
        /// setter appends a record.
        /// </summary>
        public TlvObject()
        {
            buffer = new byte[0];
            initialOffset = 0;
        }
        /// <summary>
        /// Keeps a reference to sourceBuffer, not a copy. offset must point at the type byte of a
        /// record, because findTlv steps from there by record lengths.
        /// </summary>
        public TlvObject(byte[] sourceBuffer, int offset)
        {
            this.buffer = sourceBuffer;
            this.initialOffset = offset;
        }
        /// <summary>
        /// Returns null when the type is absent, the record's length is zero, or its tag is not
        /// tEmbeddedTlv. The result shares this buffer. Its lookups start at the first byte after
        /// the tag and are bounded by the end of the shared buffer, not by the embedded record's
        /// length.
        /// </summary>
        public TlvObject getEmbeddedTlvObject(byte type)
        {
            TlvObject result = null;
            int tlvStart = findTlv(type, initialOffset);
            if (tlvStart >= 0)
            {
                // Moves past the type byte onto the length byte. The post-increments that follow
                // leave tlvStart on the first byte after the tag.
                tlvStart++;
                byte length = buffer[tlvStart++];
                encodedType tag = length > 0 ? (encodedType)buffer[tlvStart++] : encodedType.tUndefined;

                if (tag == encodedType.tEmbeddedTlv)
                {
                    // Starting at the value bytes makes the new object read the embedded value as
                    // its own sequence of records.
                    result = new TlvObject(buffer, tlvStart);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns defaultValue unless the first record of this type holds a value that fits an
        /// sbyte. For example, tUnsigned8 200 and tSigned16 -300 keep the default, while tSigned32
        /// -5 gives -5.
        /// </summary>
        public sbyte getSByte(byte type, sbyte defaultValue)
        {
            sbyte result = defaultValue;

            int tlvStart = findTlv(type, initialOffset);
            if (tlvStart >= 0)
            {
                tlvStart++;
                byte length = buffer[tlvStart++];  // skip and advance to value
                // A zero length leaves no tag byte to read, so the record is treated as undefined
                // and the default branch runs.
                encodedType tag = length > 0 ? (encodedType)buffer[tlvStart++] : encodedType.tUndefined;
                // The length byte counts the tag as well, so length - 1 is the number of value
                // bytes; with length 0 this is -1, and fitsValue accepts it for tUndefined.
                // findTlv has already checked that the record ends inside the buffer, so a record
                // that passes here keeps every BitConverter read below within the buffer.
                if (!fitsValue(tag, length - 1))
                    tag = encodedType.tUndefined;
                switch (tag)
                {
                    case encodedType.tSigned8:
                        // Reads the stored byte as two's complement, so 0xFF gives -1.
                        result = (sbyte)buffer[tlvStart];
                        break;
                    case encodedType.tUnsigned8:
                        {
                            byte tmpValue = (byte)buffer[tlvStart];
                            // Only 0 to 127 pass. Larger unsigned bytes keep the default instead
                            // of wrapping to a negative value.
                            if (tmpValue <= sbyte.MaxValue)
                            {
                                result = (sbyte)tmpValue;
                            }
                            break;
                        }
                    case encodedType.tSigned16:
                        {
                            Int16 tmpValue = BitConverter.ToInt16(buffer, tlvStart);
                            if (tmpValue >= sbyte.MinValue && tmpValue <= sbyte.MaxValue)
                            {
                                result = (sbyte)tmpValue;
                            }
                            break;
                        }
                    case encodedType.tUnsigned16:
                        {
                            UInt16 tmpValue = BitConverter.ToUInt16(buffer, tlvStart);
                            if (tmpValue <= sbyte.MaxValue)
                            {
                                result = (sbyte)tmpValue;
                            }
                            break;
                        }
                    case encodedType.tSigned32:
                        {
                            Int32 tmpValue = BitConverter.ToInt32(buffer, tlvStart);
                            if (tmpValue >= sbyte.MinValue && tmpValue <= sbyte.MaxValue)
                            {
                                result = (sbyte)tmpValue;
                            }
                            break;
                        }
                    case encodedType.tUnsigned32:
                        {
                            UInt32 tmpValue = BitConverter.ToUInt32(buffer, tlvStart);
                            if (tmpValue <= sbyte.MaxValue)
                            {
                                result = (sbyte)tmpValue;
                            }
                            break;
                        }
                    case encodedType.tFloat:
                        {
                            float tmpValue = BitConverter.ToSingle(buffer, tlvStart);
                            // The range test runs on the float before truncation. 127.5 therefore
                            // keeps the default, 3.9 gives 3, -3.9 gives -3, and NaN fails both
                            // comparisons and keeps the default.
                            if ((tmpValue >= (float)sbyte.MinValue) && (tmpValue <= (float)sbyte.MaxValue))
                            {
                                result = (sbyte)tmpValue;
                            }
                            break;
                        }
                    default:
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true only when getByte gives exactly 1. A missing record maps defaultValue to 1
        /// or 0 and back, and a stored 2 gives false. A stored tSigned8 -1 leaves getByte on the
        /// mapped default, so the result is defaultValue.
        /// </summary>
        public bool getBool(byte type, bool defaultValue)
        {
            bool result = false;
            byte defaultByteValue;

            defaultByteValue = (defaultValue == true) ? (byte)1 : (byte)0;
            if (getByte(type, defaultByteValue) == 1)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Uses the same lookup as getSByte, but skips reading the tag when the record has no value
        /// bytes. Negative values and values above 255 keep the default for every tag, for example
        /// tSigned16 300 or tSigned32 -1.
        /// </summary>
        public byte getByte(byte type, byte defaultValue)
        {
            byte result = defaultValue;

            int tlvStart = findTlv(type, initialOffset);
            if (tlvStart >= 0)
            {
                tlvStart++;
                // The length byte minus the tag byte. A length byte of 0 or 1 leaves nothing to
                // decode, and the default stands.
                int valueLength = buffer[tlvStart++] - 1;  // skip and advance to value

                if (valueLength > 0)
                {
                    encodedType tag = (encodedType)buffer[tlvStart++];
                    if (!fitsValue(tag, valueLength))
                        tag = encodedType.tUndefined;
                    switch (tag)
                    {
                        case encodedType.tSigned8:
                            {
                                sbyte tmpValue = (sbyte)buffer[tlvStart];
                                // A negative signed byte has no byte equivalent, so the default is
                                // kept instead of wrapping to 128 to 255.
                                if (tmpValue >= 0)
                                {
                                    result = (byte)tmpValue;
                                }
                                break;
                            }
                        case encodedType.tUnsigned8:
                            result = (byte)buffer[tlvStart];
                            break;
                        case encodedType.tSigned16:
                            {
                                Int16 tmpValue = BitConverter.ToInt16(buffer, tlvStart);
                                if (tmpValue >= byte.MinValue && tmpValue <= byte.MaxValue)
                                {
                                    result = (byte)tmpValue;
                                }
                                break;
                            }
                        case encodedType.tUnsigned16:
                            {
                                UInt16 tmpValue = BitConverter.ToUInt16(buffer, tlvStart);
                                if (tmpValue <= byte.MaxValue)
                                {
                                    result = (byte)tmpValue;
                                }
                                break;
                            }
                        case encodedType.tSigned32:
                            {
                                Int32 tmpValue = BitConverter.ToInt32(buffer, tlvStart);
                                if (tmpValue >= byte.MinValue && tmpValue <= byte.MaxValue)
                                {
                                    result = (byte)tmpValue;
                                }
                                break;
                            }
                        case encodedType.tUnsigned32:
                            {
                                UInt32 tmpValue = BitConverter.ToUInt32(buffer, tlvStart);
                                if (tmpValue <= byte.MaxValue)
                                {
                                    result = (byte)tmpValue;
                                }
                                break;
                            }
                        case encodedType.tFloat:
                            {
                                float tmpValue = BitConverter.ToSingle(buffer, tlvStart);
                                // The test runs on the float before truncation. 254.7 gives 254,
                                // 255.5 keeps the default even though its truncated value would
                                // fit, and -0.5 also keeps it.
                                if ((tmpValue >= byte.MinValue) && (tmpValue <= byte.MaxValue))
                                {
                                    result = (byte)tmpValue;
                                }
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Both 8-bit tags and tSigned16 widen without a check. tUnsigned16 above 32767, for
        /// example 40000, keeps the default.
        /// </summary>
        public short getInt16(byte type, short defaultValue)
        {
            short result = defaultValue;

            int tlvStart = findTlv(type, initialOffset);
            if (tlvStart >= 0)
            {
                tlvStart++;
                int valueLength = buffer[tlvStart++] - 1;  // skip and advance to value

                if (valueLength > 0)
                {
                    encodedType tag = (encodedType)buffer[tlvStart++];
                    if (!fitsValue(tag, valueLength))
                        tag = encodedType.tUndefined;
                    switch (tag)
                    {
                        case encodedType.tSigned8:
                            // Sign-extends from sbyte to short, so 0xFF gives -1, while the
                            // tUnsigned8 case below gives 255 for the same byte.
                            result = (sbyte)buffer[tlvStart];
                            break;
                        case encodedType.tUnsigned8:
                            result = (byte)buffer[tlvStart];
                            break;
                        case encodedType.tSigned16:
                            result = BitConverter.ToInt16(buffer, tlvStart);
                            break;
                        case encodedType.tUnsigned16:
                            {
                                UInt16 tmpValue = BitConverter.ToUInt16(buffer, tlvStart);
                                if (tmpValue <= short.MaxValue)
                                {
                                    result = (short)tmpValue;
                                }
                                break;
                            }
                        case encodedType.tSigned32:
                            {
                                Int32 tmpValue = BitConverter.ToInt32(buffer, tlvStart);
                                if (tmpValue >= short.MinValue && tmpValue <= short.MaxValue)
                                {
                                    result = (short)tmpValue;
                                }
                                break;
                            }
                        case encodedType.tUnsigned32:
                            {
                                UInt32 tmpValue = BitConverter.ToUInt32(buffer, tlvStart);
                                if (tmpValue <= short.MaxValue)
                                {
                                    result = (short)tmpValue;
                                }
                                break;
                            }
                        case encodedType.tFloat:
                            {
                                float tmpValue = BitConverter.ToSingle(buffer, tlvStart);
                                if ((tmpValue >= short.MinValue) && (tmpValue <= short.MaxValue))
                                {
                                    // The cast truncates toward zero, so -2.9 gives -2.
                                    result = (short)tmpValue;
                                }
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Negative values from any signed tag keep the default. So do tSigned32 or tUnsigned32
        /// values above 65535, for example 70000.
        /// </summary>
        public UInt16 getUInt16(byte type, UInt16 defaultValue)
        {
            ushort result = defaultValue;

            int tlvStart = findTlv(type, initialOffset);
            if (tlvStart >= 0)
            {
                tlvStart++;
                int valueLength = buffer[tlvStart++] - 1;  // skip and advance to value

                if (valueLength > 0)
                {
                    encodedType tag = (encodedType)buffer[tlvStart++];
                    if (!fitsValue(tag, valueLength))
                        tag = encodedType.tUndefined;
                    switch (tag)
                    {
                        case encodedType.tSigned8:
                            {
                                sbyte tmpValue = (sbyte)buffer[tlvStart];
                                if (tmpValue >= 0)
                                {
                                    result = (ushort)tmpValue;
                                }
                                break;
                            }
                        case encodedType.tUnsigned8:
                            result = (byte)buffer[tlvStart];
                            break;
                        case encodedType.tSigned16:
                            {
                                Int16 tmpValue = BitConverter.ToInt16(buffer, tlvStart);
                                if (tmpValue >= 0)
                                {
                                    result = (ushort)tmpValue;
                                }
                                break;
                            }
                        case encodedType.tUnsigned16:
                            result = BitConverter.ToUInt16(buffer, tlvStart);
                            break;
                        case encodedType.tSigned32:
                            {
                                Int32 tmpValue = BitConverter.ToInt32(buffer, tlvStart);
                                // The casts keep the comparison in int, so the accepted range is 0
                                // to 65535.
                                if (tmpValue >= (int)ushort.MinValue && tmpValue <= (int)ushort.MaxValue)
                                {
                                    result = (ushort)tmpValue;
                                }
                                break;
                            }
                        case encodedType.tUnsigned32:
                            {
                                UInt32 tmpValue = BitConverter.ToUInt32(buffer, tlvStart);
                                if (tmpValue >= (uint)ushort.MinValue && tmpValue <= (uint)ushort.MaxValue)
                                {
                                    result = (ushort)tmpValue;
                                }
                                break;
                            }
                        case encodedType.tFloat:
                            {
                                float tmpValue = BitConverter.ToSingle(buffer, tlvStart);
                                if ((tmpValue >= ushort.MinValue) && (tmpValue <= ushort.MaxValue))
                                {
                                    result = (ushort)tmpValue;
                                }
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Every 8-bit and 16-bit tag widens without a check. Only tUnsigned32 values above
        /// int.MaxValue, for example 3000000000, and floats outside the int range keep the default.
        /// </summary>
        public int getInt32(byte type, int defaultValue)
        {
            int result = defaultValue;

            int tlvStart = findTlv(type, initialOffset);
            if (tlvStart >= 0)
            {
                tlvStart++;
                int valueLength = buffer[tlvStart++] - 1;  // skip and advance to value

                if (valueLength > 0)
                {
                    encodedType tag = (encodedType)buffer[tlvStart++];
                    if (!fitsValue(tag, valueLength))
                        tag = encodedType.tUndefined;
                    switch (tag)
                    {
                        case encodedType.tSigned8:
                            result = (sbyte)buffer[tlvStart];
                            break;
                        case encodedType.tUnsigned8:
                            result = (byte)buffer[tlvStart];
                            break;
                        case encodedType.tSigned16:
                            result = BitConverter.ToInt16(buffer, tlvStart);
                            break;
                        case encodedType.tUnsigned16:
                            result = BitConverter.ToUInt16(buffer, tlvStart);
                            break;
                        case encodedType.tSigned32:
                            result = BitConverter.ToInt32(buffer, tlvStart);
                            break;
                        case encodedType.tUnsigned32:
                            {
                                UInt32 tmpValue = BitConverter.ToUInt32(buffer, tlvStart);
                                if (tmpValue <= int.MaxValue)
                                {
                                    result = (int)tmpValue;
                                }
                                break;
                            }
                        case encodedType.tFloat:
                            {
                                float tmpValue = BitConverter.ToSingle(buffer, tlvStart);
                                if (tmpValue >= int.MinValue && tmpValue <= int.MaxValue)
                                {
                                    result = (int)tmpValue;
                                }
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// A negative value from any signed tag keeps the default. tUnsigned16 and tUnsigned32
        /// values are copied straight through.
        /// </summary>
        public UInt32 getUInt32(byte type, UInt32 defaultValue)
        {
            uint result = defaultValue;

            int tlvStart = findTlv(type, initialOffset);
            if (tlvStart >= 0)
            {
                tlvStart++;
                int valueLength = buffer[tlvStart++] - 1;  // skip and advance to value

                if (valueLength > 0)
                {
                    encodedType tag = (encodedType)buffer[tlvStart++];
                    if (!fitsValue(tag, valueLength))
                        tag = encodedType.tUndefined;
                    switch (tag)
                    {
                        case encodedType.tSigned8:
                            {
                                sbyte tmpValue = (sbyte)buffer[tlvStart];
                                if (tmpValue >= 0)
                                {
                                    result = (uint)tmpValue;
                                }
                                break;
                            }
                        case encodedType.tUnsigned8:
                            result = (byte)buffer[tlvStart];
                            break;
                        case encodedType.tSigned16:
                            {
                                Int16 tmpValue = BitConverter.ToInt16(buffer, tlvStart);
                                if (tmpValue >= 0)
                                {
                                    result = (uint)tmpValue;
                                }
                                break;
                            }
                        case encodedType.tUnsigned16:
                            result = BitConverter.ToUInt16(buffer, tlvStart);
                            break;
                        case encodedType.tSigned32:
                            {
                                Int32 tmpValue = BitConverter.ToInt32(buffer, tlvStart);
                                if (tmpValue >= 0)
                                {
                                    result = (uint)tmpValue;
                                }
                                break;
                            }
                        case encodedType.tUnsigned32:
                            result = BitConverter.ToUInt32(buffer, tlvStart);
                            break;
                        case encodedType.tFloat:
                            {
                                float tmpValue = BitConverter.ToSingle(buffer, tlvStart);
                                if ((tmpValue >= uint.MinValue) && (tmpValue <= uint.MaxValue))
                                {
                                    result = (uint)tmpValue;
                                }
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Converts every numeric tag without a range check. Integers above 2^24 can round, so
        /// tSigned32 16777217 becomes 16777216f.
        /// </summary>
        public float getFloat(byte type, float defaultValue)
        {
            float result = defaultValue;

            int tlvStart = findTlv(type, initialOffset);
            if (tlvStart >= 0)
            {
                tlvStart++;
                int valueLength = buffer[tlvStart++] - 1;  // skip and advance to value

                if (valueLength > 0)
                {
                    encodedType tag = (encodedType)buffer[tlvStart++];
                    if (!fitsValue(tag, valueLength))
                        tag = encodedType.tUndefined;
                    switch (tag)
                    {
                        case encodedType.tSigned8:
                            result = (sbyte)buffer[tlvStart];
                            break;
                        case encodedType.tUnsigned8:
                            result = (byte)buffer[tlvStart];
                            break;
                        case encodedType.tSigned16:
                            result = (float)BitConverter.ToInt16(buffer, tlvStart);
                            break;
                        case encodedType.tUnsigned16:
                            result = (float)BitConverter.ToUInt16(buffer, tlvStart);
                            break;
                        case encodedType.tSigned32:
                            result = (float)BitConverter.ToInt32(buffer, tlvStart);
                            break;
                        case encodedType.tUnsigned32:
                            result = (float)BitConverter.ToUInt32(buffer, tlvStart);
                            break;
                        case encodedType.tFloat:
                            result = BitConverter.ToSingle(buffer, tlvStart);
                            break;
                        default:
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Formats numeric tags as text instead of rejecting them. The default comes back only for
        /// a missing, too-short, undefined or tEmbeddedTlv record. Integer text uses the current
        /// culture.
        /// </summary>
        public string getString(byte type, string defaultValue)
        {
            string result = defaultValue;
            int tlvStart = findTlv(type, initialOffset);
            if (tlvStart >= 0)
            {
                tlvStart++;
                int valueLength = buffer[tlvStart++] - 1;  // skip and advance to value
                if (valueLength > 0)
                {
                    encodedType tag = (encodedType)buffer[tlvStart++];
                    if (!fitsValue(tag, valueLength))
                        tag = encodedType.tUndefined;
                    switch (tag)
                    {
                        case encodedType.tSigned8:
                            result = ((sbyte)buffer[tlvStart]).ToString();
                            break;
                        case encodedType.tUnsigned8:
                            result = ((byte)buffer[tlvStart]).ToString();
                            break;
                        case encodedType.tSigned16:
                            result = BitConverter.ToInt16(buffer, tlvStart).ToString();
                            break;
                        case encodedType.tUnsigned16:
                            result = BitConverter.ToUInt16(buffer, tlvStart).ToString();
                            break;
                        case encodedType.tSigned32:
                            result = BitConverter.ToInt32(buffer, tlvStart).ToString();
                            break;
                        case encodedType.tUnsigned32:
                            result = BitConverter.ToUInt32(buffer, tlvStart).ToString();
                            break;
                        case encodedType.tFloat:
                            // The "e" format gives six decimals and an exponent of at least three
                            // digits, so 1.5 becomes 1.500000e+000, with the decimal separator
                            // taken from the current culture.
                            result = BitConverter.ToSingle(buffer, tlvStart).ToString("e");
                            break;
                        case encodedType.tString:
                            // Each UTF-16 code unit takes two bytes in machine byte order. A
                            // length byte of 7 gives 6 value bytes and 3 chars, an odd byte count
                            // drops the last byte, and a length byte of 2 gives an empty string.
                            char[] offsetArray = new char[valueLength / 2];
                            Buffer.BlockCopy(buffer, tlvStart, offsetArray, 0, offsetArray.Length * 2);
                            result = new string(offsetArray);
                            break;
                        default:
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the live array, not a copy. Writes to it change what the getters read, and an
        /// array fetched before a later append lacks that append's record because append replaces
        /// the array.
        /// </summary>
        public byte[] getBuffer()
        {
            return buffer;
        }

        /// <summary>
        /// Each setter builds one record (type, length, tag, value) and appends it. Setting a type
        /// that is already present adds a second record, but findTlv returns the first match, so
        /// the getters still read the earlier value.
        /// </summary>
        public void setSByte(byte type, sbyte value)
        {
            byte[] temp = new byte[4];
            temp[0] = type;
            // The length covers the tag byte plus one value byte.
            temp[1] = 2;
            temp[2] = (byte)encodedType.tSigned8;
            temp[3] = (byte)value;
            append(temp);
        }

        public void setByte(byte type, byte value)
        {
            byte[] temp = new byte[4];
            temp[0] = type;
            temp[1] = 2;
            temp[2] = (byte)encodedType.tUnsigned8;
            temp[3] = (byte)value;
            append(temp);
        }

        public void setInt16(byte type, Int16 value)
        {
            // new TlvUnion() zeroes all four bytes, and only byte0 and byte1 are copied. On a
            // little-endian machine, -2 is stored as FE FF.
            TlvUnion tmp = new TlvUnion();
            tmp.Signed16 = value;
            byte[] temp = new byte[5];
            temp[0] = type;
            // Three is the tag plus two value bytes, which matches the two-byte minimum fitsValue
            // requires for 16-bit tags.
            temp[1] = 3;
            temp[2] = (byte)encodedType.tSigned16;
            temp[3] = tmp.byte0;
            temp[4] = tmp.byte1;

            append(temp);
        }

        public void setUInt16(byte type, UInt16 value)
        {
            TlvUnion tmp = new TlvUnion();
            tmp.Unsigned16 = value;
            byte[] temp = new byte[5];
            temp[0] = type;
            temp[1] = 3;
            temp[2] = (byte)encodedType.tUnsigned16;
            temp[3] = tmp.byte0;
            temp[4] = tmp.byte1;
            append(temp);
        }

        public void setInt32(byte type, Int32 value)
        {
            TlvUnion tmp = new TlvUnion();
            tmp.Signed32 = value;
            byte[] temp = new byte[7];
            temp[0] = type;
            // Five is the tag plus four value bytes, which matches the four-byte minimum fitsValue
            // requires for 32-bit and float tags.
            temp[1] = 5;
            temp[2] = (byte)encodedType.tSigned32;
            temp[3] = tmp.byte0;
            temp[4] = tmp.byte1;
            temp[5] = tmp.byte2;
            temp[6] = tmp.byte3;
            append(temp);

        }

        public void setUInt32(byte type, UInt32 value)
        {
            TlvUnion tmp = new TlvUnion();
            tmp.Unsigned32 = value;
            byte[] temp = new byte[7];
            temp[0] = type;
            temp[1] = 5;
            temp[2] = (byte)encodedType.tUnsigned32;
            temp[3] = tmp.byte0;
            temp[4] = tmp.byte1;
            temp[5] = tmp.byte2;
            temp[6] = tmp.byte3;
            append(temp);
        }
        /// <summary>
        /// Stores the float's IEEE 754 bit pattern through the overlay. BitConverter.ToSingle in
        /// the getters reads it back unchanged on a machine with the same byte order.
        /// </summary>
        public void setFloat(byte type, float value)
        {
            TlvUnion tmp = new TlvUnion();
            tmp.Float = value;
            byte[] temp = new byte[7];
            temp[0] = type;
            temp[1] = 5;
            temp[2] = (byte)encodedType.tFloat;
            temp[3] = tmp.byte0;
            temp[4] = tmp.byte1;
            temp[5] = tmp.byte2;
            temp[6] = tmp.byte3;
            append(temp);
        }

        /// <summary>
        /// Keeps at most the first 127 chars, because two bytes per char plus the tag byte must fit
        /// the one-byte length: 127 * 2 + 1 = 255. For "abc" the record is 9 bytes: type, 7, tag 8,
        /// then six char bytes. A null value throws on value.Length.
        /// </summary>
        public void setString(byte type, string value)
        {
            int length = Math.Min(value.Length, 127) * 2;
            byte[] temp = new byte[3 + length];
            temp[0] = type;
            temp[1] = (byte)(length + 1);
            temp[2] = (byte)encodedType.tString;
            // Copies exactly length bytes, which is the first length / 2 chars, as raw UTF-16 in
            // machine byte order. getString reverses this with its own BlockCopy.
            Buffer.BlockCopy(value.ToCharArray(), 0, temp, 3, temp.Length - 3);
            append(temp);
        }

        /// <summary>
        /// temp must be one complete record whose length byte matches the bytes after it. findTlv
        /// steps by that byte, so a mismatch makes later records unreadable.
        /// </summary>
        public void append(byte[] temp)
        {
            // Array.Resize allocates a larger array and copies the old bytes into it. Each append
            // therefore copies the whole buffer, and an array passed to the constructor keeps its
            // old contents.
            Array.Resize<byte>(ref buffer, buffer.Length + temp.Length);
            Array.Copy(temp, 0, buffer, buffer.Length - temp.Length, temp.Length);
        }

        /// <summary>
        /// Steps record by record from the given offset: it reads each length byte, works out where
        /// that record ends, and returns the index of the first matching type byte. It returns -1
        /// when no match is found before the end, or when it reaches a record whose declared length
        /// runs past the buffer.
        /// </summary>
        public int findTlv(byte type, int initialOffset)
        {
            int index;
            int length = this.buffer.Length;

            // The condition needs both the type byte and the length byte inside the buffer. A
            // negative offset returns -1 at once.
            for (index = initialOffset; index >= 0 && index + 1 < length; index++)
            {
                // Example: searching 5,2,2,9,7,3,3,1,0 for type 7. At index 0 the length is 2, so
                // recordEnd is 4; type 5 does not match, so index becomes 3 and the loop increment
                // moves it to 4. There recordEnd is 4 + 2 + 3 = 9, equal to the buffer length, the
                // type matches, and 4 is returned.
                int recordEnd = index + 2 + this.buffer[index + 1];
                // A record cut off by the end of the buffer stops the scan. Because the getters
                // rely on this check, they never read such a record's bytes.
                if (recordEnd > length)
                    break;
                if (this.buffer[index] == type)
                    return index;
                // Minus one because the loop's own increment adds one.
                index = recordEnd - 1;
            }

            return -1;
        }

        /// <summary>
        /// Compares the value byte count (length byte minus the tag) with the size each numeric tag
        /// needs. tString, tEmbeddedTlv, tUndefined and any unknown tag byte pass. Because findTlv
        /// has already checked that the record lies inside the buffer, a record that passes here
        /// keeps every BitConverter read in bounds.
        /// </summary>
        private static bool fitsValue(encodedType tag, int valueLength)
        {
            switch (tag)
            {
                case encodedType.tSigned8:
                case encodedType.tUnsigned8:
                    return valueLength >= 1;
                case encodedType.tSigned16:
                case encodedType.tUnsigned16:
                    return valueLength >= 2;
                case encodedType.tSigned32:
                case encodedType.tUnsigned32:
                case encodedType.tFloat:
                    return valueLength >= 4;
                default:
                    return true;
            }
        }
    }
}
