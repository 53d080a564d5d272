using System;
using System.Text;
using System.Collections.Generic;

namespace RemoteDiag
{
    /// <summary>
    /// Serializable registry request: a command byte, a key name item, then a count and a list of
    /// typed items. The byte layout written by ToBuffer is the one read back by the buffer
    /// constructor.
    /// </summary>
    public class Registry
    {
		#region Private Data

		private sd_registry m_internal;

        #endregion Private Data

        #region Properties

		public string Name
        {
            get { return m_internal.m_name.Name; }
        }

		public sd_registry_Action Command
        {
            get { return (sd_registry_Action)m_internal.m_command; }
        }
 
		public List<Item> Items
        {
            get { return m_internal.m_items; }
        }

		/// <summary>
		/// Serialized length in bytes: one command byte, the name item, a four byte item count,
		/// then every item. A name "ab" with no items gives 1 + 11 + 4 = 16.
		/// </summary>
		public int Size
        {
            get {
                int size = 1 + m_internal.m_name.Size + 4; // command + name + items.count
                for (int i = 0; i < m_internal.m_items.Count; i++)
                    size += Items[i].Size;
                return size;
            }
        }

        #endregion Properties

        #region Constructor

        /*
         * Constructor
         */
        public Registry(sd_registry_Action command, string name)
        {
            m_internal.m_command = (byte)command;
            m_internal.m_name = new Item(name);
            m_internal.m_items = new List<Item>();
        }

        /*
         * Constructor (from buffer)
         */
        public Registry(byte[] data)
        {
            // Fields are read in the order ToBuffer writes them; changing either side alone breaks
            // round trips.
            int offset = 0;
            m_internal.m_command = data[offset++];
            m_internal.m_name = new Item(data, ref offset);
            m_internal.m_items = new List<Item>();
            int itemsCount = BitConverter.ToInt32(data, offset);
            offset += 4;
            // Every item takes at least nine bytes, so a count larger than the remaining bytes
            // divided by nine cannot fit and is rejected before any item is parsed.
            if (itemsCount < 0 || itemsCount > (data.Length - offset) / 9)
                throw new ArgumentException("Invalid item count in registry buffer");
            for (int i = 0; i < itemsCount; i++)
                m_internal.m_items.Add(new Item(data, ref offset));
        }

        #endregion Constructor

        #region Public Methods

		/*
		 * convert Registry to binary buffer
		 */
        public byte[] ToBuffer()
        {
            // Size must match exactly what is copied below, or the copies overrun or leave
            // trailing zero bytes.
            byte[] ret = new byte[Size];
            if (ret != null)
            {
                int offset = 0;
                ret[offset++] = m_internal.m_command;
                m_internal.m_name.ToBuffer().CopyTo(ret, offset);
                // Advances by the name item's full serialized size, not just its name length.
                offset += (int)m_internal.m_name.Size;
                byte[] buf = BitConverter.GetBytes(m_internal.m_items.Count);
                buf.CopyTo(ret, offset);
                offset += 4;

                for (int i = 0; i < m_internal.m_items.Count; i++)
                {
                    m_internal.m_items[i].ToBuffer().CopyTo(ret, offset);
                    offset += m_internal.m_items[i].Size;
                }
            }

            return ret;
        }

        /*
         * convert to String
         */
        public override string ToString()
        {
            return "Registry:" + m_internal.m_name.Name;
        }

        #endregion Public Methods

		#region Nested Classes

		/// <summary>
		/// One typed entry: a key name or a binary, DWORD, string or multi-string value. Strings
		/// are stored one byte per char, so chars above 255 lose their high byte.
		/// </summary>
		public class Item : IComparable
		{
			#region Private Data

			private sd_registry_item m_internal;

			#endregion Private Data

			#region Constructor

			/*
			 * Constructor
			 */
			public Item(string name)
			{
				m_internal.m_type = sd_registry_item_RegType.sd_registry_item_RegType_Key;
				m_internal.m_nameLength = 0;
				if (name != null)
				{
					// Name length counts chars; each becomes one byte on the wire, keeping Size
					// and the written bytes equal.
					m_internal.m_name = name.Clone() as string;
					m_internal.m_nameLength = m_internal.m_name.Length;
				}
				m_internal.m_valueLength = 0;
				m_internal.m_value = null;
			}

			/*
			 * Constructor for Binary Value
			 */
			public Item(string name, byte[] value)
			{
				m_internal.m_type = sd_registry_item_RegType.sd_registry_item_RegType_ValueBinary;
				m_internal.m_nameLength = 0;
				if (name != null)
				{
					m_internal.m_name = name.Clone() as string;
					m_internal.m_nameLength = m_internal.m_name.Length;
				}
				m_internal.m_valueLength = 0;
				m_internal.m_value = null;
				if (value != null)
				{
					m_internal.m_valueLength = value.Length;
					m_internal.m_value = new byte[m_internal.m_valueLength];
					if (m_internal.m_value != null)
						value.CopyTo(m_internal.m_value, 0);
				}
			}

			/*
			 * Constructor for DWORD Value
			 */
			public Item(string name, UInt32 value)
			{
				m_internal.m_type = sd_registry_item_RegType.sd_registry_item_RegType_ValueDWord;
				m_internal.m_nameLength = 0;
				if (name != null)
				{
					m_internal.m_name = name.Clone() as string;
					m_internal.m_nameLength = m_internal.m_name.Length;
				}
				// A DWORD value is always four bytes in the machine's byte order, as BitConverter
				// produces.
				m_internal.m_valueLength = 4;
				m_internal.m_value = BitConverter.GetBytes(value);
			}

			/*
			 * Constructor for String Value
			 */
			public Item(string name, string value)
			{
				m_internal.m_type = sd_registry_item_RegType.sd_registry_item_RegType_ValueString;
				m_internal.m_nameLength = 0;
				if (name != null)
				{
					m_internal.m_name = name.Clone() as string;
					m_internal.m_nameLength = m_internal.m_name.Length;
				}
				m_internal.m_valueLength = 0;
				m_internal.m_value = null;
				if (value != null)
				{
					// One extra byte for the terminating zero. "abc" becomes four bytes.
					m_internal.m_valueLength = value.Length + 1;
					m_internal.m_value = new byte[m_internal.m_valueLength];
					if (m_internal.m_value != null)
					{
						for (int i = 0; i < (m_internal.m_valueLength - 1); i++)
							m_internal.m_value[i] = (byte)value[i];
						m_internal.m_value[m_internal.m_valueLength - 1] = (byte)0;
					}
				}
			}

			/*
			 * Constructor for String Array Value
			 */
			public Item(string name, string[] value)
			{
				m_internal.m_type = sd_registry_item_RegType.sd_registry_item_RegType_ValueMultiString;
				m_internal.m_nameLength = 0;
				if (name != null)
				{
					m_internal.m_name = name.Clone() as string;
					m_internal.m_nameLength = m_internal.m_name.Length;
				}
				m_internal.m_valueLength = 0;
				m_internal.m_value = null;
				if (value != null)
				{
					// Length is one final terminator plus each string and its own terminator.
					// {"a","bc"} gives 1 + 2 + 3 = 6 bytes: a 0 b c 0 0.
					m_internal.m_valueLength = 1; // final terminator
					for (int i = 0; i < value.Length; i++)
					{
						// A null entry adds nothing to the length here.
						if (value[i] != null)
							m_internal.m_valueLength += value[i].Length;
						// This terminator is counted even for a null entry, but the loop below
						// writes nothing for it, so the buffer keeps spare zero bytes at its end.
						m_internal.m_valueLength++; // terminator
					}
					m_internal.m_value = new byte[m_internal.m_valueLength];
					int n = 0;
					for (int i = 0; i < value.Length; i++)
					{
						if (value[i] != null)
						{
							for (int j = 0; j < value[i].Length; j++)
								m_internal.m_value[n++] = (byte)value[i][j];
							m_internal.m_value[n++] = (byte)0; // terminate item
						}
					}
					m_internal.m_value[n++] = (byte)0; // terminate list
				}
			}

			/*
			 * Constructor from byte array
			 */
			public Item(byte[] data, ref int offset)
			{
				// Layout: type byte, four byte name length, name bytes, four byte value length,
				// value bytes.
				m_internal.m_type = (sd_registry_item_RegType)data[offset++];
				m_internal.m_nameLength = (int)BitConverter.ToInt32(data, offset);
				offset += 4;
				// Rejects negative lengths and lengths that run past the buffer before reading the
				// name.
				if (m_internal.m_nameLength < 0 || m_internal.m_nameLength > data.Length - offset)
					throw new ArgumentException("Invalid name length in registry item buffer");
				StringBuilder sb = new StringBuilder();
				for (int i = 0; i < m_internal.m_nameLength; i++)
					sb.Append((char)data[offset++]);
				m_internal.m_name = sb.ToString();
				m_internal.m_valueLength = (int)BitConverter.ToInt32(data, offset);
				offset += 4;
				// Same bound for the value; a zero length yields an empty array rather than null.
				if (m_internal.m_valueLength < 0 || m_internal.m_valueLength > data.Length - offset)
					throw new ArgumentException("Invalid value length in registry item buffer");
				m_internal.m_value = new byte[m_internal.m_valueLength];
				if (m_internal.m_value != null)
				{
					for (int i = 0; i < m_internal.m_valueLength; i++)
						m_internal.m_value[i] = data[offset++];
				}
			}

			#endregion Constructor

			#region Properties

			public string Name
			{
				get
				{
					return m_internal.m_name;
				}
			}

			public int NameLength
			{
				get
				{
					return m_internal.m_nameLength;
				}
			}

			public sd_registry_item_RegType Type
			{
				get
				{
					return m_internal.m_type;
				}
			}

			public int ValueLength
			{
				get
				{
					return m_internal.m_valueLength;
				}
			}

			/*
			 * get/set for Binary Value
			 */
			public byte[] BinaryValue
			{
				get
				{
					// Returns the stored array itself, so callers that change it change this item.
					if (m_internal.m_type == sd_registry_item_RegType.sd_registry_item_RegType_ValueBinary)
						return m_internal.m_value;
					else
						return null;
				}
				set
				{
					if (m_internal.m_type == sd_registry_item_RegType.sd_registry_item_RegType_ValueBinary)
					{
						m_internal.m_valueLength = 0;
						m_internal.m_value = null;
						if (value != null)
						{
							m_internal.m_valueLength = value.Length;
							m_internal.m_value = new byte[m_internal.m_valueLength];
							if (m_internal.m_value != null)
								value.CopyTo(m_internal.m_value, 0);
						}
					}
				}
			}

			/*
			 * get/set for DWORD Value
			 */
			public UInt32 DWordValue
			{
				get
				{
					if (m_internal.m_type == sd_registry_item_RegType.sd_registry_item_RegType_ValueDWord)
						return BitConverter.ToUInt32(m_internal.m_value, 0);
					else
						return 0;
				}

				set
				{
					if (m_internal.m_type == sd_registry_item_RegType.sd_registry_item_RegType_ValueDWord)
					{
						byte[] buf = BitConverter.GetBytes(value);
						// Overwrites the existing four bytes in place; the length stays four.
						buf.CopyTo(m_internal.m_value, 0);
					}
				}
			}

			/*
			 * get/set for String Value
			 */
			public string StringValue
			{
				get
				{
					if (m_internal.m_type == sd_registry_item_RegType.sd_registry_item_RegType_ValueString)
					{
						StringBuilder sb = new StringBuilder();
						// Skips the last byte, taken to be the terminator written by the setter
						// and constructor.
						for (int i = 0; i < (m_internal.m_valueLength - 1); i++)
							sb.Append((char)m_internal.m_value[i]);
						return sb.ToString();
					}
					else
						return null;
				}
				set
				{
					if (m_internal.m_type == sd_registry_item_RegType.sd_registry_item_RegType_ValueString)
					{
						m_internal.m_valueLength = 0;
						m_internal.m_value = null;
						if (value != null)
						{
							m_internal.m_valueLength = value.Length + 1;
							m_internal.m_value = new byte[m_internal.m_valueLength];
							if (m_internal.m_value != null)
							{
								for (int i = 0; i < (m_internal.m_valueLength - 1); i++)
									m_internal.m_value[i] = (byte)value[i];
								m_internal.m_value[m_internal.m_valueLength - 1] = (byte)0;
							}
						}
					}
				}
			}

			/*
			 * get/set for StringArray Value
			 */
			public string[] MultiStringValue
			{
				get
				{
					if (m_internal.m_type == sd_registry_item_RegType.sd_registry_item_RegType_ValueMultiString)
					{
						List<string> ret = new List<string>();

						// Splits on zero bytes; empty pieces, including the final terminator and
						// spare trailing zeros, are dropped, so empty strings do not survive a
						// round trip.
						int i = 0;
						while (i < m_internal.m_valueLength)
						{
							StringBuilder sb = new StringBuilder();
							while (i < m_internal.m_valueLength)
							{
								byte c = m_internal.m_value[i++];
								if (c == (byte)0)
									break; // stop

								sb.Append((char)c);
							}
							if (sb.Length > 0)
								ret.Add(sb.ToString());
						}

						return ret.ToArray();
					}
					else
						return null;
				}
				set
				{
					if (m_internal.m_type == sd_registry_item_RegType.sd_registry_item_RegType_ValueMultiString)
					{
						m_internal.m_valueLength = 0;
						m_internal.m_value = null;
						if (value != null)
						{
							// Same length rule as the multi-string constructor.
							m_internal.m_valueLength = 1; // final terminator
							for (int i = 0; i < value.Length; i++)
							{
								if (value[i] != null)
								m_internal.m_valueLength += value[i].Length;
								m_internal.m_valueLength++; // terminator
							}
							m_internal.m_value = new byte[m_internal.m_valueLength];
							int n = 0;
							for (int i = 0; i < value.Length; i++)
							{
								if (value[i] != null)
								{
									for (int j = 0; j < value[i].Length; j++)
										m_internal.m_value[n++] = (byte)value[i][j];

									m_internal.m_value[n++] = (byte)0; // terminate item
								}
							}						
							m_internal.m_value[n++] = (byte)0; // terminate list
						}
					}
				}
			}

			/// <summary>
			/// Nine fixed bytes: one type byte and two four byte lengths. A name "ab" with a DWORD
			/// gives 9 + 2 + 4 = 15.
			/// </summary>
			public int Size
			{
				get
				{
					// type + nameLength + name + valueLength + value
					return 9 + m_internal.m_nameLength + m_internal.m_valueLength;
				}
			}

			#endregion Properties

			#region Methods
		 
			public byte[] ToBuffer()
			{
				byte[] ret = new byte[this.Size];

				if (ret != null)
				{
					int offset = 0;

					// type
					ret[offset++] = (byte)m_internal.m_type;

					// nameLength
					byte[] buf = BitConverter.GetBytes(m_internal.m_nameLength);
					buf.CopyTo(ret, offset);
					offset += 4;

					// name
					if (m_internal.m_name != null)
					{
						for (int i = 0; i < m_internal.m_nameLength; i++)
							ret[offset++] = (byte)m_internal.m_name[i];
					}

					// valueLength
					buf = BitConverter.GetBytes(m_internal.m_valueLength);
					buf.CopyTo(ret, offset);
					offset += 4;

					// value
					if (m_internal.m_value != null)
					{
						for (int i = 0; i < m_internal.m_valueLength; i++)
							ret[offset++] = m_internal.m_value[i];
					}
				}
				
				return ret;
			}

			/*
			 * convert to String
			 */
			public override string ToString()
			{
				return "Item:" + m_internal.m_name;
			}
			
			#endregion Methods

			#region IComparable

			/*
			 * compare Item based on Name
			 */
			public int CompareTo(object obj)
			{
				string wrapperName = null;
				Item wrapper = obj as Item;
				if (wrapper != null)
				{
					wrapperName = wrapper.Name;
				}

				// Orders by name using the culture-aware string comparison; a non-Item argument
				// compares against null.
				return this.Name.CompareTo(wrapperName);
			}
			#endregion IComparable
		}

		#endregion Nested Classes
	}
}
