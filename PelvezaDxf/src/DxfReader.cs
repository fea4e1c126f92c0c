/*
 * Reads DXF drawing data as a sequence of group code and value pairs, picking an ASCII or binary
 * subclass from the stream's first bytes. Subclasses supply raw groups through ReadCore. The base
 * class keeps a stack of pushed-back groups that Read, Peek and PutBack share, so a caller can
 * look ahead or undo a read. The typed Read overloads skip comment groups (code 999) and throw
 * when the stream ends or the next code differs from the expected one. GetValueType and GetString
 * give subclasses the value type for a code and the decoding of text bytes with the chosen
 * Encoding.
 */
namespace Vrf.Dxf {
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Text;

	public abstract class DxfReader : IDisposable {
		private Encoding _encoding = Encoding.UTF8;
		/// <summary>
		/// Pushed-back groups, returned last-in first-out, so the group put back most recently
		/// comes out first; Read drains this stack before calling ReadCore.
		/// </summary>
		private readonly Stack<DxfGroup> _groupsBuffer = new Stack<DxfGroup>();
		private bool _isDisposed;

		public abstract Stream BaseStream { get; }

		public static DxfReader Create(string path) {
			if (path == null)
				throw new ArgumentNullException("path");
			// FileShare.ReadWrite lets other processes keep the file open for writing while it is
			// read; the stream goes into the returned reader.
			var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			return Create(stream);
		}

		public static DxfReader Create(Stream stream) {
			if (stream == null)
				throw new ArgumentNullException("stream");
			if (!stream.CanRead)
				throw new ArgumentException("The stream is not readable", "stream");

			// If the stream starts with the binary header, it is left positioned just after those
			// 22 bytes; otherwise it is rewound, so the ASCII reader starts from the original
			// position.
			if (!IsBinaryDxf(stream)) {
				return new DxfAsciiReader(stream);
			}
			return new DxfBinaryReader(stream);
		}

		public Encoding Encoding {
			get { return _encoding; }
			set {
				if (value == null)
					throw new ArgumentNullException("value");
				_encoding = value;
			}
		}

		public bool IsDisposed {
			get { return _isDisposed; }
		}

		public DxfGroup? Peek() {
			if (_groupsBuffer.Count == 0) {
				// Peek reads ahead and parks the group on the stack, so the next Read returns the
				// same group; a null at end of stream is not buffered.
				var groupOpt = ReadCore();
				if (groupOpt != null)
					PutBack(groupOpt.Value);
				return groupOpt;
			}
			return _groupsBuffer.Peek();
		}

		public DxfGroup? Read() {
			if (_groupsBuffer.Count > 0)
				return _groupsBuffer.Pop();
			return ReadCore();
		}

		protected abstract DxfGroup? ReadCore();

		public void PutBack(DxfGroup dxfGroup) {
			_groupsBuffer.Push(dxfGroup);
		}

		public DxfGroup Read(short expectedCode) {
			DxfGroup? groupOpt;
			// Comment groups (code 999) are skipped before the code is compared.
			do {
				groupOpt = Read();
				if (groupOpt == null)
					break;
			} while (groupOpt.Value.Code == 999);

			if (groupOpt == null)
				throw new InvalidDataException("Incomplete DXF file.");

			var group = groupOpt.Value;
			if (group.Code != expectedCode)
				throw new InvalidDataException(string.Format("Invalid DXF value. Expected group code is {0}, but actual group code is {1}", 
						expectedCode, groupOpt.Value.Code));
			return groupOpt.Value;
		}

		public DxfGroup[] Read(short[] expectedCodes) {
			var groups = new DxfGroup[expectedCodes.Length];
			// Groups are read in order; if the code at index i does not match, the groups before
			// it stay consumed.
			for (var i = 0; i < expectedCodes.Length; ++i)
				groups[i] = Read(expectedCodes[i]);
			return groups;
		}

		#region IDisposable Members

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Maps a group code to its value type by range: for example, 10 gives double, 70 gives
		/// short, 290 gives bool and 1004 gives byte[]. A code outside every range, such as 500,
		/// throws.
		/// </summary>
		protected static Type GetValueType(short groupCode) {
			// http://www.autodesk.com/techpubs/autocad/acad2000/dxf/group_code_value_types.htm
			// http://help.autodesk.com/view/ACD/2016/ENU/?guid=GUID-A85E8E67-27CD-4C59-BE61-4DC9FADBE74A
			if (groupCode.IsInRange(0, 9)
				|| groupCode == 100 || groupCode == 102 || groupCode == 105 // Returned only in drawing files
				|| groupCode.IsInRange(300, 309) || groupCode.IsInRange(320, 329) || groupCode.IsInRange(330, 369) // Arbitrary text strings
				|| groupCode.IsInRange(390, 399) || groupCode.IsInRange(410, 419) || groupCode.IsInRange(430, 439) // Arbitrary text strings
				|| groupCode.IsInRange(470, 479)  // Arbitrary text strings
				|| groupCode.IsInRange(480, 481)  // Handle of visual style, or 0 if none is attached to entity. Handle of material, or 0 if none is attached to the entity.
				|| groupCode == 999 // Comment
				|| groupCode.IsInRange(1000, 1003) || groupCode.IsInRange(1005, 1009) // Arbitrary text strings
				) {
				return typeof(string);
			} else if (groupCode.IsInRange(10, 59) || groupCode.IsInRange(110, 149) || groupCode.IsInRange(210, 239) // Doubles
				|| groupCode.IsInRange(460, 469)  // Floating-point value
				|| groupCode.IsInRange(1010, 1059) // Double-precision floating-point value
				) {
				return typeof(double);
			} else if (groupCode.IsInRange(60, 79) || groupCode.IsInRange(170, 179) || groupCode.IsInRange(270, 289) // Int16
				|| groupCode.IsInRange(370, 389) // Int16s
				|| groupCode.IsInRange(400, 409) || groupCode.IsInRange(1060, 1070) // Int16
				) {
				return typeof(short);
			} else if (groupCode.IsInRange(90, 99) || groupCode.IsInRange(420, 429) // Int32
				|| groupCode.IsInRange(440, 449) || groupCode.IsInRange(450, 459) // Int32s
				|| groupCode == 1071 // Int32
				) {
				return typeof(int);
			} else if (groupCode.IsInRange(160, 169) // Int64
				) {
				return typeof(long);
			} else if (groupCode.IsInRange(290, 299)) {
				return typeof(bool);
			} else if (groupCode.IsInRange(310, 319) // Arbitrary binary bytes
				|| groupCode == 1004 // Binary data
				) {
				return typeof(byte[]);
			}
			throw new InvalidDataException(string.Format("Unknown group code: {0}", groupCode));
		}

		protected string GetString(byte[] bytes) {
			// Empty input gives string.Empty without calling the encoding.
			return (bytes.Length == 0) ? string.Empty : Encoding.GetString(bytes);
		}
		
		protected virtual void Dispose(bool disposing) {
			if (IsDisposed)
				return;
			// Only the flag is set here, so a second call returns early.
			_isDisposed = true;
		}

		/// <summary>
		/// The first 22 bytes for the file must be:
		/// AutoCAD Binary DXF\r\n\x1a\x00 (ASCII)
		/// </summary>
		private static bool IsBinaryDxf(Stream inputStream) {
			var header = Encoding.ASCII.GetBytes("AutoCAD Binary DXF\r\n\u001A\0"); // Includes '\x00'!
			var headerOk = true;
			// The start position is saved so that a failed match can rewind; a matched header
			// stays consumed.
			var startPosition = inputStream.Position;
			try {
				for (var i = 0; i < header.Length; ++i) {
					var b = inputStream.ReadByte();
					if (b == -1 || ((byte) b != header[i])) {
						headerOk = false;
						break;
					}
				}
			}
			finally {
				if (!headerOk) {
					inputStream.Position = startPosition;
				}
			}
			return headerOk;
		}		
		
		#endregion
		~DxfReader() {
			Dispose(false);
		}
	}
}
