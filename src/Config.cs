/*
 * Holds the editor settings (line length and wrap mode, window rectangle, fonts and colours) and
 * saves and loads them with DataContractJsonSerializer. Font and Color values are excluded from
 * serialization and travel instead as strings through the Description properties, whose setters
 * record an empty or unconvertible value in IsError. TryLoadConfig returns null when the folder,
 * the file, the read or that flag fails, so a caller needs its own fallback such as a new Config
 * with defaults. Line length is kept within 4 to 100 by both the property setter and the
 * TrySetLineLength methods.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using System.Xml;

namespace medit {
    /// <summary>
    /// medit用コンフィグクラス
    /// 各種機能設定を保持
    /// 
    /// ※【medit】は１プロセスで１コンフィグで動くので、
    /// 実際他のプロセスと調停して動作することは無い。
    /// </summary>


    public class Config {

        public enum WrapSetting { Length = 0, NoWrap = 1 }

        /// <summary>
        /// Not saved; deserialization does not run the constructor, so it starts false and only a
        /// failing Description setter during reading can set it.
        /// </summary>
        [IgnoreDataMember]
        public bool IsError { get; set; }

        public const Int32 LineLengthMin = 4;
        public const Int32 LineLengthMax = 100;
        public const Int32 LineLengthDefault = 30;

        private Int32 _lineLength = LineLengthDefault;

        public Int32 LineLength
        {
            get { return _lineLength; }
            // Out-of-range values are ignored without notice, keeping the old length, whereas
            // TrySetLineLength clamps them.
            set { if (value >= LineLengthMin && value <= LineLengthMax ) { _lineLength = value; } }
        }

        /// <summary>
        /// Clamps, then reports whether the length actually changed; for example at 100,
        /// TryIncreaseLineLength asks for 101, which clamps back to 100 and returns false.
        /// </summary>
        public bool TrySetLineLength(Int32 len) {

            if (len < LineLengthMin) { len = LineLengthMin; }
            if (len > LineLengthMax) { len = LineLengthMax; }

            //  変更する必要が無ければ失敗
            if (len == _lineLength) { return false; }

            _lineLength = len;
            return true;

        }


        /// <summary>
        /// Null, empty or non-integer text fails; otherwise the number is clamped as above, so 200
        /// sets 100 and returns true unless the length is already 100.
        /// </summary>
        public bool TrySetLineLength(String source) {

            //  とりあえず空白ならしくじる

            if (String.IsNullOrEmpty(source)) { return false; }

            //  文字列から数値へ変換できないならしくじる

            Int32 tmp = 0;
            if (!Int32.TryParse(source, out tmp)) { return false; }

            // 数値としてセットできるか？

            return TrySetLineLength(tmp);

        }


        public bool TryIncreaseLineLength() {
            return this.TrySetLineLength(this._lineLength + 1);
        }

        public bool TryDecreaseLineLength() {
            return this.TrySetLineLength(this._lineLength - 1);
        }


        public WrapSetting Wrap { get; set; }


        /*******************************/
        /******     Position       ******/
        /*******************************/
        public Int32 X { get; set; }
        public Int32 Y { get; set; }
        public Int32 Width { get; set; }
        public Int32 Height { get; set; }

        /// <summary>
        /// Copies the four values so the window bounds are saved as plain integers.
        /// </summary>
        public void SetRectangle(Rectangle rect) {
            this.X = rect.X;
            this.Y = rect.Y;
            this.Width = rect.Width;
            this.Height = rect.Height;
        }


        /// <summary>
        /// Serialized text form of EditorFont; the getter converts through Utilities, and the
        /// setter leaves EditorFont unchanged and sets IsError when the text is empty or conversion
        /// throws.
        /// </summary>
        public String EditorFontDescription {

            get {
                return Utilities.ConvertToString<Font>(this.EditorFont);
            }

            set {
                if (String.IsNullOrEmpty(value)) {
                    this.IsError = true;
                    return;
                }

                try {
                    this.EditorFont = Utilities.ConvertFromString<Font>(value);
                } catch (Exception ) {
                    this.IsError = true;
                    return;
                }

            }
        }


        [IgnoreDataMember]
        public Font EditorFont { get; set; }


        /// <summary>
        /// Text form of CheckResultFont, with the same empty-or-throwing rule feeding IsError.
        /// </summary>
        public String CheckResultFontDescription {

            get {
                return Utilities.ConvertToString<Font>(this.CheckResultFont);
            }
            set {

                if (String.IsNullOrEmpty(value)) {
                    this.IsError = true;
                    return;
                }

                try {
                    this.CheckResultFont = Utilities.ConvertFromString<Font>(value);
                } catch (Exception ) {
                    this.IsError = true;
                    return;
                }
            }

        }

        [IgnoreDataMember]
        public Font CheckResultFont { get; set; }


        /// <summary>
        /// Each colour description here and below keeps the previous colour and sets IsError if the
        /// text is empty or cannot be converted.
        /// </summary>
        public String EditorForeColorDescription {

            get {
                return Utilities.ConvertToString<Color>(this.EditorForeColor);
            }
            set {

                if (String.IsNullOrEmpty(value)) {
                    this.IsError = true;
                    return;
                }

                try {
                    this.EditorForeColor = Utilities.ConvertFromString<Color>(value);
                } catch (Exception ) {
                    this.IsError = true;
                    return;
                }
            }
        }

        [IgnoreDataMember]
        public Color EditorForeColor { get; set; }


        public String EditorBackColorDescription {
            get {
                return Utilities.ConvertToString<Color>(this.EditorBackColor);
            }
            set {

                if (String.IsNullOrEmpty(value)) {
                    this.IsError = true;
                    return;
                }

                try {
                    this.EditorBackColor = Utilities.ConvertFromString<Color>(value);
                } catch (Exception ) {
                    this.IsError = true;
                    return;
                }
            }
        }


        [IgnoreDataMember]
        public Color EditorBackColor { get; set; }


        public String EditorSignColorDescription {

            get {
                return Utilities.ConvertToString<Color>(this.EditorSignColor);
            }

            set {
                if (String.IsNullOrEmpty(value)) {
                    this.IsError = true;
                    return;
                }

                try {
                    this.EditorSignColor = Utilities.ConvertFromString<Color>(value);
                } catch (Exception ) {
                    this.IsError = true;
                    return;
                }
            }


        }

        [IgnoreDataMember]
        public Color EditorSignColor { get; set; }


        public String EditorCommentColorDescription {
            get {
                return Utilities.ConvertToString<Color>( this.EditorCommentColor);
            }
            set {

                if (String.IsNullOrEmpty(value)) {
                    this.IsError = true;
                    return;
                }

                try {
                    this.EditorCommentColor = Utilities.ConvertFromString<Color>(value);
                } catch (Exception ) {
                    this.IsError = true;
                    return;
                }
            }
        }

        [IgnoreDataMember]
        public Color EditorCommentColor { get; set; }


        /// <summary>
        /// 初期状態の機能設定をコンストラクト
        /// </summary>

        public Config() {

            this.IsError = false;

            this.LineLength = LineLengthDefault;
            this.Wrap = WrapSetting.Length;

            this.X = 0;
            this.Y = 0;
            // The default window is 400 by 400 at position 0,0.
            this.Width = 400;
            this.Height = 400;

            //  どうもデフォルトの名前は変わると環境変化次第では
            //  存在しないフォント名になったりするみたい
            //  生成に失敗したらフォームコントロールの
            //  デフォルトを使うようにしておく

            try {
                // If either font cannot be created, both fall back to the control default font,
                // since the catch replaces both.
                this.EditorFont = new Font("メイリオ", 12.0f);
                this.CheckResultFont = new Font("MS UI Gothic", 12.0f);
            } catch (Exception) {
                this.EditorFont = Control.DefaultFont;
                this.CheckResultFont = Control.DefaultFont;
            }

            this.EditorForeColor = Color.Black;
            this.EditorBackColor = Color.White;
            this.EditorSignColor = Color.Lime;
            this.EditorCommentColor = Color.Green;

        }


        /// <summary>
        /// 機能設定をセーブする
        /// </summary>

        public static bool TrySaveConfig(Config config)
        {


            var path = Utilities.GetConfigFullPath();

            var dir = Path.GetDirectoryName(path);

            // Saving fails without touching the file if the settings folder cannot be prepared.
            if (!Utilities.TryPrepareFolder(dir))
            {
                return false;
            }
            try
            {
                var serializer = new DataContractJsonSerializer(typeof(Config));
                // FileMode.Create overwrites any earlier settings file; any exception while
                // opening or writing becomes a false return.
                using (var fs = new FileStream(path, FileMode.Create)) {
                    var settings = new XmlWriterSettings();
                    settings.Indent = true;
                    // The serializer writes through an indented XmlWriter and TryLoadConfig reads
                    // through an XmlReader, so the two must change together.
                    using (var writer = XmlWriter.Create(fs, settings)){
                        serializer.WriteObject(writer, config);
                    }
                }
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;

        }


        /// <summary>
        /// 機能設定をロードする
        /// 正常に読み込めない場合はnullを返却
        /// </summary>


        public static Config TryLoadConfig() {

            var path = Utilities.GetConfigFullPath();

            var dir = Path.GetDirectoryName(path);

            //  専用フォルダを用意できなかったら止める

            if (!Utilities.TryPrepareFolder(dir))
            {
                return null;
            }

            //  設定ファイルが見つからないから止める
            //  その時はnull

            if ( ! File.Exists(path) ) {
                return null; 
            }

            Config config = null;
            try {
                var serializer = new DataContractJsonSerializer(typeof(Config));
                using (var fs = new FileStream(path, FileMode.Open)) {
                    using (var reader = XmlReader.Create(fs)) {
                        // If the result is not a Config, the as-cast gives null and the IsError
                        // check throws, which the catch turns into a null return; a config whose
                        // Description setters met bad text is also discarded.
                        config = serializer.ReadObject(reader) as Config;
                        if (config.IsError) config = null;
                    }
                }
            } catch (Exception) {
                config = null;
            }

            return config;

        }


    }
}
