using System;

namespace CatRecordLib
{
	/// <summary>
	/// This class represents the Marc directory.
	/// </summary>
	public class MarcDirectory
	{
		// Directory size is 12 bytes. 3, 4, 5 byte entries. 
		private const int DIRECTORY_SIZE = 12;
		private const int TAG_SIZE = 3;
		private const int FIELD_LENGTH_SIZE = 4;
		private const int DATA_OFFSET_SIZE = 5;

		// Member variables
		private char[] m_atchTag;
		private char[] m_atchFieldLength;
		private char[] m_atchDataOffset;

		public MarcDirectory()
		{
			// Initialize fields
			m_atchTag = new char[TAG_SIZE];
			m_atchFieldLength = new char[FIELD_LENGTH_SIZE];
			m_atchDataOffset = new char[DATA_OFFSET_SIZE];
		}

		// Public methods.
		/// <summary>
		/// Function will fill the directory structures.
		/// </summary>
		public bool FillInDirectory(byte[] abMarcData, int nStartIdx)
		{
			bool bSuccess = false;

			// Rejects an entry that would run past the end of the data; on failure the previous
			// contents are left unchanged.
			if (abMarcData.Length >= DIRECTORY_SIZE &&
				abMarcData.Length >= nStartIdx + DIRECTORY_SIZE)
			{
				// Copy the tag over.
				Array.Copy(abMarcData, nStartIdx, m_atchTag, 0, TAG_SIZE);

				// Copy the data length.
				Array.Copy(abMarcData, nStartIdx + TAG_SIZE, m_atchFieldLength, 0, FIELD_LENGTH_SIZE);

				// Copy the data offset.
				Array.Copy(abMarcData, nStartIdx + TAG_SIZE + FIELD_LENGTH_SIZE,
					m_atchDataOffset, 0, DATA_OFFSET_SIZE);

				bSuccess = true;
			}

			return bSuccess;
		}
		
		/// <summary>
		/// Function to get the marc tag.
		/// </summary>
		public string GetFieldTag()
		{
			return new string(m_atchTag);
		}
		/// <summary>
		/// Function to get the data field length.
		/// </summary>
		public int GetFieldLength()
		{
			// Convert.ToInt32 throws when the characters are not digits, as for a directory never
			// filled.
			return Convert.ToInt32(new String(m_atchFieldLength));
		}
		/// <summary>
		/// Function to get the data field offset within the data region.
		/// </summary>
		public int GetDataOffset()
		{
			return Convert.ToInt32(new String(m_atchDataOffset));
		}
		/// <summary>
		/// Function to move the pointer to the next directory.
		/// </summary>
		public int MovePointer(int i)
		{
			// Advances an index by one 12 character entry; it does not touch this object's state.
			return i + DIRECTORY_SIZE;
		}
	}
}
