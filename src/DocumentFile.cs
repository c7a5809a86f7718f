/*
 * Holds one text document in an Azuki Document together with the path, encoding and raw bytes it
 * came from. Opening reads the whole file as bytes, lets Utilities.GetCode pick an encoding, skips
 * a matching preamble and decodes. It then turns line ends into CRLF and loads the text through
 * ReplaceText, which also clears undo history and the dirty flag. The raw bytes are kept so the
 * same file can be decoded again with another encoding, until a save turns CanReinterpret off.
 * Saving encodes the text, checks whether a round trip changes it, and writes the preamble
 * followed by the bytes. Failures come back as false with LastErrorMessage set, and lossy
 * conversions set FallbackOccured.
 */
namespace medit {
	using System;
	using System.IO;
	using System.Linq;
	using System.Runtime.Serialization.Json;
	using System.Text;
	using System.Windows.Forms;
	using System.Xml.Serialization;

	using Microsoft.VisualBasic.FileIO;

	using Sgry.Azuki;
	using Sgry.Azuki.Highlighter;
	using Sgry.Azuki.WinForms;

	using medit.Properties;

    public class DocumentFile {
		public string FullPath {
			get { return _fullPath; }
			private set { _fullPath = value; }
		}
        private string _fullPath;

		/// <summary>
		/// Returns null for a null path; a path the Path class rejects is cleared to null here, so
		/// reading this property can change FullPath.
		/// </summary>
		public string RealFileName {
			get {
				string ret = null;
				try {
					ret = Path.GetFileName( FullPath );
				}
				catch( ArgumentException ) {
					FullPath = null;
					ret = null;
				}
				return ret;
			}
		}

		/// <summary>
		/// Falls back to the FileNameOfNull resource text when there is no real file name.
		/// </summary>
		public string FileName {
			get {
				string ret = RealFileName;
				if( String.IsNullOrEmpty( ret ) ) {
					return Properties.Resources.FileNameOfNull;
				}
				else {
					return ret;
				}
			}
		}

		/// <summary>
		/// Unlike RealFileName, a failure here sets FullPath to an empty string rather than null;
		/// HasFileName treats both as having no file name.
		/// </summary>
		public string RealDirectoryName {
			get {
				if( FullPath == null ) {
					return null;
				}

				string ret = null;
				try {
					ret = Path.GetDirectoryName( FullPath );
				}
				catch( Exception ) {
					FullPath = "";
					return null;
				}
				return ret;
			}
		}

		public bool HasFileName {
			get {
				if( this._fullPath == null || this._fullPath.Length < 1 ) {
					return false;
				}
				return true;
			}
		}

		public Encoding CurrentEncoding {
			get { return _encoding; }
			private set { _encoding = value; }
		}

		/// <summary>
		/// True when Utilities.IsAnsiEncodable rejects the current text.
		/// </summary>
		public bool IfUnicodeNecessary {
			get { return !Utilities.IsAnsiEncodable( CurrentDocument.Text ); }
		}

		public bool CanReinterpret {
			get { return _canReinterpret; }
			private set { _canReinterpret = value; }
		}
		private bool _canReinterpret;

		public bool FallbackOccured {
			get { return _fallbackOccured; }
			private set { _fallbackOccured = value; }
		}
		private bool _fallbackOccured;

		public string LastErrorMessage {
			get { return _lastErrorMessage; }
			private set { _lastErrorMessage = value; }
		}

		/// <summary>
		/// Returns an empty string for an empty document or when caret equals anchor, without
		/// calling GetSelection.
		/// </summary>
		public string CurrentSelected {
			get {
				if( this.CurrentDocument.Length < 1 ||
					this.CurrentDocument.CaretIndex == this.CurrentDocument.AnchorIndex ) {
					return "";
				}

				int first, last;
				this.CurrentDocument.GetSelection( out first, out last );
				return this.CurrentDocument.GetTextInRange( first, last );
			}
		}

		public int CaretIndex {
			get { return CurrentDocument.CaretIndex; }
		}

		public int EolIndex {
			get { return CurrentDocument.GetLineEndIndexFromCharIndex( CurrentDocument.CaretIndex ); }
		}

		public int Length {
			get { return CurrentDocument.Length; }
		}

		public int FirstSelectedIndex {
			get { return Math.Min( CurrentDocument.CaretIndex, CurrentDocument.AnchorIndex ); }
		}

		public int LastSelectedIndex {
			get { return Math.Max( CurrentDocument.CaretIndex, CurrentDocument.AnchorIndex ); }
		}

		public Document CurrentDocument = new Document();

		/// <summary>
		/// A new or reset document starts as UTF-16 little endian.
		/// </summary>
		private Encoding _encoding = Encoding.Unicode;
		/// <summary>
		/// Raw bytes of the last opened file, kept for re-decoding; null for a new document.
		/// </summary>
		private byte[] _buffer;
		private string _lastErrorMessage;

        /// <summary>
        /// The highlighter is set only here; InitializeDocument leaves it alone, so it survives
        /// resets.
        /// </summary>
        public DocumentFile() {
			InitializeDocument();
			this.CurrentDocument.Highlighter = new PftHighlighter();
		}

		/// <summary>
		/// Clearing both _buffer and CanReinterpret makes TryReloadWithEncoding fail until another
		/// file is opened.
		/// </summary>
		public void InitializeDocument() {
			_buffer = null;
			ReplaceText( "" );
			CanReinterpret = false;
			FullPath = null;
			CurrentEncoding = Encoding.Unicode;
		}

		private bool IsPathOkForOpen( string path ) {
			if( string.IsNullOrEmpty( path ) ) {
				LastErrorMessage = Properties.Resources.ErrorFilePathNotExist;
				return false;
			}
			if( !System.IO.File.Exists( path ) ) {
				LastErrorMessage = Properties.Resources.ErrorFileFileNotExist;
				return false;
			}
			return true;
		}

		private byte[] TryLoadFileAsBinary( string path ) {
			byte[] ret;
			try {
				ret = System.IO.File.ReadAllBytes( path );
			}
			catch( Exception e ) {
				LastErrorMessage = e.Message;
				return null;
			}
			return ret;
		}

		/// <summary>
		/// Returns the preamble length only when buf starts with the whole preamble, otherwise 0.
		/// Example: UTF-8 preamble EF BB BF against a buffer starting EF BB 41 gives 0, and a
		/// buffer shorter than the preamble also gives 0.
		/// </summary>
		private int GetBomLength( byte[] buf, Encoding enc ) {
			var bom = enc.GetPreamble();
			int ret = bom.Length;
			for( int i = 0; i < bom.Length; i++ ) {
				if( i >= buf.Length || bom[ i ] != buf[ i ] ) {
					ret = 0;
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// Returns null on failure with LastErrorMessage set. A DecoderFallbackException arises
		/// only with an exception fallback; the position shown is ex.Index + 1, counting from 1.
		/// </summary>
		private string ByteArrayToString( byte[] buf, Encoding enc ) {
			string s = null;
			int bomLength = GetBomLength( buf, enc );
			try {
				s = enc.GetString( buf.Skip( bomLength ).ToArray() );
			}
			catch( DecoderFallbackException ex ) {
				FallbackOccured = true;
				LastErrorMessage = Resources.WarningFallback + "(" + ( ex.Index + 1 ) + "文字目) " + ex.Message;
			}
			catch( ArgumentException ae ) {
				LastErrorMessage = Properties.Resources.ErrorIllegalData + " " + ae.Message;
			}
			return s;
		}

		/// <summary>
		/// Clearing first and inserting into an empty document makes the content one fresh
		/// insertion; clearing history and the dirty flag afterwards means a load cannot be undone
		/// and does not count as an edit.
		/// </summary>
		private void ReplaceText( string txt ) {
			if( this.CurrentDocument.Length > 0 ) {
				this.CurrentDocument.Replace( "", 0, this.CurrentDocument.Length );
			}
			this.CurrentDocument.Capacity = txt.Length;
			this.CurrentDocument.Replace( txt, 0, 0 );
			this.CurrentDocument.ClearHistory();
			this.CurrentDocument.IsDirty = false;
			this.CurrentDocument.SetCaretIndex( 0, 0 );
		}

        /// <summary>
        /// パスの指すファイルを DocumentFile オブジェクトに読み込みます
        /// </summary>
		public bool TryOpenFile( string path ) {
			// Both status fields are reset first so the caller sees only this call's outcome.
			LastErrorMessage = null;
			FallbackOccured = false;

			if( !IsPathOkForOpen( path ) ) {
				return false;
			}
			byte[] data = TryLoadFileAsBinary( path );
			if( data == null ) {
				return false;
			}

			Encoding enc = Utilities.GetCode( data, 1024 );

			string s = ByteArrayToString( data, enc );
			if( s == null ) {
				return false;
			}
			s = Utilities.SetEolToCrLf( s );
			ReplaceText( s );

			// State changes only after decoding succeeds, so a failed open leaves the previous
			// path, encoding and bytes in place. The bytes are kept in _buffer so
			// TryReloadWithEncoding can decode the same file again.
			_buffer = data;
			CurrentEncoding = enc;
			// Stored as an absolute path, whereas TrySaveFile stores the path exactly as given.
			FullPath = Path.GetFullPath( path );
			CanReinterpret = true;

			return true;
		}

		/// <summary>
		/// ドキュメントを保存するパスが適切でないとき、エラーメッセージを設定してfalseが返ります。
		/// それ以外の場合ではtrueが返ります。
		/// </summary>
		public bool ConfirmPath( string path ) {
			// Checks only that the path is non-empty and that its directory exists; the file
			// itself need not exist.
			if( path == null || path.Length < 1 ) {
				LastErrorMessage = Properties.Resources.ErrorFilePathNotExist;
				return false;
			}
			if( !Directory.Exists( Path.GetDirectoryName( path ) ) ) {
				LastErrorMessage = Resources.ErrorNoDirectory;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Picks the save encoding by extension: .mkt gives UTF-16, .mk8 gives UTF-8 without BOM
		/// unless the current encoding is already UTF-8, and anything else goes through
		/// Utilities.LimitEncoding. EndsWith is case-sensitive, so ".MKT" takes the last branch.
		/// </summary>
		public Encoding GetNewEncoding( string path ) {
			// codePage チェックは Object のポインタ比較だと間違えた結果になるので、必ず Value の比較にすること
			if( path.EndsWith( ".mkt" ) ) {
				return Encoding.Unicode;
			}
			else if( path.EndsWith( ".mk8" ) ) {
				if( CurrentEncoding.CodePage != Encoding.UTF8.CodePage ) {
					return new UTF8Encoding( false );
				}
				else {
					return CurrentEncoding;
				}
			}
			else {
				return Utilities.LimitEncoding( CurrentEncoding );
			}
		}

        /// <summary>
        /// enc で指定したエンコーディングでパスの指すファイルにドキュメントを保存します。
        /// ファイルの書き込みに失敗した場合は false、成功した場合は true が返ります。
        /// </summary>
		public bool TrySaveFile( string path, Encoding enc ) {
			FallbackOccured = false;
			LastErrorMessage = "";
			if( !ConfirmPath( path ) ) {
				return false;
			}

			int first, last;
			// Dirty flag and caret are captured first because ReplaceText below resets both; they
			// are restored after the write.
			bool dirty = this.CurrentDocument.IsDirty;
			this.CurrentDocument.GetCaretIndex( out last, out first );

			string s = this.CurrentDocument.Text;
			s = Utilities.SetEolToCrLf( s );
			// Goes through ReplaceText, so saving also clears the undo history and the dirty flag;
			// a failed write sets the flag back.
			ReplaceText( s );

			byte[] buf = null;
			// An empty document writes only the preamble, if the encoding has one.
			if( this.CurrentDocument.Text == null || this.CurrentDocument.Length < 1 ) {
				// was null or empty
				buf = new byte[0];
			}
			else {
				try {
					buf = enc.GetBytes( this.CurrentDocument.Text );
					// Encoders that substitute characters instead of throwing are caught by
					// decoding back and comparing; the message gives the 1-based position of the
					// first difference. The file is still written.
					String str = enc.GetString( buf );
					if( str != this.CurrentDocument.Text ) {
						FallbackOccured = true;
						LastErrorMessage = Properties.Resources.WarningFallback + " (" + ( Utilities.GetStringDifferentIndex( str, this.CurrentDocument.Text ) + 1 ) + "文字目)";
					}
				}
				catch( System.Text.EncoderFallbackException e ) {
					FallbackOccured = true;
					LastErrorMessage = Properties.Resources.WarningFallback + " (" + ( e.Index + 1 ) + "文字目)\r\n" + e.Message;
				}
			}

			bool ret = true;
			try {
				// FileMode.Create truncates an existing file; the preamble goes first, which
				// GetBomLength recognises on the next open.
				using( System.IO.FileStream fs = new System.IO.FileStream( path, System.IO.FileMode.Create ) ) {
					var bom = enc.GetPreamble();
					if( bom.Length != 0 ) {
						fs.Write( bom, 0, bom.Length );
					}
					fs.Write( buf, 0, buf.Length );
				}
			}
			catch( Exception e ) {
				LastErrorMessage = Properties.Resources.ErrorOnWrite + "\r\n" + e.Message;
				ret = false;
			}

			if( ret ) {
				FullPath = path;
				CurrentEncoding = enc;
				// The kept bytes no longer describe the file on disk, so reinterpretation is
				// turned off.
				CanReinterpret = false;
				this.CurrentDocument.IsDirty = false;
			}
			else {
				this.CurrentDocument.IsDirty = dirty;
			}

			// Puts the caret back to the values captured before ReplaceText moved it to index 0.
			this.CurrentDocument.SetCaretIndex( last, first );
			return ret;
		}

		/// <summary>
		/// Ignores null and any encoding for which Utilities.LimitEncoding returns a different
		/// object; the comparison is by reference.
		/// </summary>
		public void SetEncoding( Encoding enc ) {
			if( enc == null ) {
				return;
			}
			if( Utilities.LimitEncoding( enc ) != enc ) {
				return;
			}
			CurrentEncoding = enc;
		}

        /// <summary>
        /// 指定されたエンコーディングで、ファイルから読み込み直します。
        /// 失敗した場合は false、成功した場合は true が返ります。
        /// </summary>
        /// <param name="enc">読み込み直すのに使う、読み込み直す際に使う Encoding オブジェクト</param>
		public bool TryReloadWithEncoding( Encoding enc ) {
			// Works only on bytes kept by TryOpenFile; the path is unchanged, but undo history is
			// cleared and the document is marked clean.
			if( !this.CanReinterpret ) {
				return false;
			}
			if( _buffer == null ) {
				return false;
			}

			string s = ByteArrayToString( _buffer, enc );
			if( s == null ) {
				return false;
			}
			s = Utilities.SetEolToCrLf( s );
			ReplaceText( s );

			CurrentEncoding = enc;

			return true;
		}

		/// <summary>
		/// 選択範囲を拡張して行の始まりと終わりにして、f を呼び出して変換する
		/// No command for recording
		/// </summary>
		public void ReplaceSelectedLines( StringTranslateFunction f ) {
			if( this.CurrentDocument.CaretIndex == this.CurrentDocument.AnchorIndex ) {
				return;
			}
			int first = Math.Min( this.CurrentDocument.CaretIndex, this.CurrentDocument.AnchorIndex );
			int last = Math.Max( this.CurrentDocument.CaretIndex, this.CurrentDocument.AnchorIndex );
			int lino1 = this.CurrentDocument.GetLineIndexFromCharIndex( first );
			int lino2 = this.CurrentDocument.GetLineIndexFromCharIndex( last );

			// 一行だけのとき
			if( lino1 == lino2 ) {
				// On a single line, only the selected text is passed to f and replaces the
				// selection.
				this.CurrentDocument.Replace( f( this.CurrentDocument.GetTextInRange( first, last ) ) );
				return;
			}

			// 複数行あるとき
			string[] lines = this.CurrentDocument.Text.Split(
					new string[] { "\r\n", "\n", "\r" },
					StringSplitOptions.None
				);
			int lineHead;
			// 最終行は部分選択の可能性あり
			lineHead = this.CurrentDocument.GetLineHeadIndex( lino2 );
			string s1, s2;
			// Example: the last line starts at index 20 and last is 23, so f gets its first 3
			// characters and the rest is kept unchanged.
			s1 = lines[ lino2 ].Substring( 0, last - lineHead );
			s2 = lines[ lino2 ].Substring( last - lineHead );
			lines[ lino2 ] = f( s1 ) + s2;
			// 中間行は行末まで選択
			for( int i = lino2 - 1; i > lino1; i-- ) {
				lines[ i ] = f( lines[ i ] );
			}
			// 初行は部分選択の可能性あり
			lineHead = this.CurrentDocument.GetLineHeadIndex( lino1 );
			string u1, u2;
			u1 = lines[ lino1 ].Substring( 0, first - lineHead );
			u2 = lines[ lino1 ].Substring( first - lineHead );
			// The first line keeps the text before the selection and passes the rest to f.
			lines[ lino1 ] = u1 + f( u2 );

			this.CurrentDocument.Text = String.Join( this.CurrentDocument.EolCode, lines );

			int newFirst = this.CurrentDocument.GetLineHeadIndex( lino1 );
			int newLast = this.CurrentDocument.GetLineEndIndexFromCharIndex(
				this.CurrentDocument.GetLineHeadIndex( lino2 ) );
			// Selects whole lines lino1 to lino2 again, because f may have changed their lengths.
			this.CurrentDocument.SetSelection( newFirst, newLast );
		}

		/// <summary>
		/// 行の一部だけ選択されているときでも、行はすべて対象にして f を呼んで変換します。
		/// No command for recording
		/// </summary>
		public void ReplaceSelectedWholeLines( StringTranslateFunction f ) {
			int selectionFirst = Math.Min( this.CurrentDocument.CaretIndex, this.CurrentDocument.AnchorIndex );
			int selectionLast = Math.Max( this.CurrentDocument.CaretIndex, this.CurrentDocument.AnchorIndex );
			int lino1 = this.CurrentDocument.GetLineIndexFromCharIndex( selectionFirst );
			int lino2 = this.CurrentDocument.GetLineIndexFromCharIndex( selectionLast );
			int lineHead2 = this.CurrentDocument.GetLineHeadIndex( lino2 );
			// 行選択のとき、開始行は行頭へ、最終行は前の行末へ
			if( lino1 < lino2 && selectionLast == lineHead2 ) {
				selectionLast--;
				lino2--;
			}

			string[] lines = this.CurrentDocument.Text.Split(
					new string[] { "\r\n", "\n", "\r" },
					StringSplitOptions.None
				);
			for( int i = lino2; i >= lino1; i-- ) {
				lines[ i ] = f( lines[ i ] );
			}
			this.CurrentDocument.Text = String.Join( this.CurrentDocument.EolCode, lines );
			int newFirst = this.CurrentDocument.GetLineHeadIndex( lino1 );
			int newLast = this.CurrentDocument.GetLineEndIndexFromCharIndex(
				this.CurrentDocument.GetLineHeadIndex( lino2 ) );
			// On a single line the caret collapses to the line head instead of selecting the line.
			if( lino1 != lino2 ) {
				this.CurrentDocument.SetSelection( newFirst, newLast );
			}
			else {
				this.CurrentDocument.SetSelection( newFirst, newFirst );
			}
		}
	}
}
