/*
 * Implements a find-and-replace dialog that collects a search string, a replacement string and two
 * option flags, and reports each button press, or Enter in find mode, to its owner through
 * FormClickEvent. Each report carries a string that names the action. The owner then reads
 * FindWord, ReplaceWord, UseRegex and IgnoreCase back from the form and does the searching itself.
 * ShowFindDialog and ShowReplaceDialog set the mode before showing the form, hiding or showing the
 * controls whose Tag is "Replace". A close by the user only hides the form, so one instance is
 * reused with its text and options kept.
 */
namespace medit
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class FindReplaceForm : Form
    {
        /// <summary>
        /// Set on the first activation, after focus moves to the find box, and cleared only by
        /// Initialize. While it is true, later activations leave focus wherever the user left it.
        /// </summary>
        private bool Displayed = false;
        private IContainer components;
        private Label labelFindWord;
        private TextBox textFindWord;
        private Button buttonFindNext;
        private Label labelReplaceWord;
        private TextBox textReplaceWord;
        private Button buttonReplaceAll;
        private Button buttonReplace;
        private Panel panel2;
        private CheckBox checkBoxIgnoreCase;
        private CheckBox checkBoxRegex;
        private Button buttonClose;
        private Button buttonFindPrev;

        /** 検索モードを表すフラグ */
        private bool _isFindMode = true;

        /** 検索モードを表すフラグにアクセスするプロパティ */
        public bool IsFindMode
        {
            get { return this._isFindMode; }
            // Only SetFindMode and SetReplaceMode change this value. It decides whether Enter in a
            // text box sends FindNext.
            private set { this._isFindMode = value; }
        }

        /** 本フォームのクリックイベントのデリゲート */
        public delegate void FormClickHandler(object sender, FormClickEventArgs e);

        /** 本フォームのクリックイベント */
        public event FormClickHandler FormClickEvent;

        /** 検索文字列を取得 */
        public string FindWord
        {
            get { return textFindWord.Text; }
        }

        /** 置換文字列を取得 */
        public string ReplaceWord
        {
            get { return textReplaceWord.Text; }
        }

        /** 正規表現を使用するか */
        public bool UseRegex
        {
            get { return checkBoxRegex.Checked; }
        }

        /** 大文字・小文字を無視するか */
        public bool IgnoreCase
        {
            get { return checkBoxIgnoreCase.Checked; }
        }

        public FindReplaceForm()
        {
            this.InitializeComponent();
        }

        /** 本フォームのロード時イベント */
        void FindReplaceForm_Load(object sender, EventArgs e)
        {
            // 検索文字列にフォーカスを設定
            textFindWord.Focus();
        }

        /** 本フォームのクローズ時イベント */
        void FindReplaceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close by the user, including the Close button and Esc, is cancelled and turned into
            // a hide. This keeps the instance and its entered text and options, so the Show methods
            // can reopen it. An application exit or session end goes through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /** 本フォームのアクティベイト時イベント */
        void FindReplaceForm_Activated(object sender, EventArgs e)
        {
            // Because of this flag, only the first activation forces focus into the find box.
            // Switching back from another window then does not move the caret out of the replace
            // box.
            if (!(this.Displayed))
            {
                textFindWord.Focus();
                this.Displayed = true;
            }
        }

        /** 閉じるボタンのクリック時イベント */
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /** 次を検索ボタンのクリック時イベント */
        private void buttonFindNext_Click(object sender, EventArgs e)
        {
            // イベントハンドラを呼び出す
            FormClickEventArgs args = new FormClickEventArgs();
            args.clickedItem = "FindNext";
            // The owner's handler tells actions apart by clickedItem alone. The form sends four
            // values: FindNext, FindPrev, Replace and ReplaceAll. The event is raised directly, so
            // a handler must be subscribed before the dialog is shown.
            this.FormClickEvent(this, args);
        }

        /** 前を検索ボタンのクリック時イベント */
        private void buttonFindPrev_Click(object sender, EventArgs e)
        {
            // イベントハンドラを呼び出す
            FormClickEventArgs args = new FormClickEventArgs();
            args.clickedItem = "FindPrev";
            this.FormClickEvent(this, args);
        }

        /** 置換ボタンのクリック時イベント */
        private void buttonReplace_Click(object sender, EventArgs e)
        {
            // イベントハンドラを呼び出す
            FormClickEventArgs args = new FormClickEventArgs();
            args.clickedItem = "Replace";
            this.FormClickEvent(this, args);
        }

        /** 全て置換ボタンのクリック時イベント */
        private void buttonReplaceAll_Click(object sender, EventArgs e)
        {
            // イベントハンドラを呼び出す
            FormClickEventArgs args = new FormClickEventArgs();
            args.clickedItem = "ReplaceAll";
            this.FormClickEvent(this, args);
        }

        /** 検索文字列でのキー入力時イベント */
        private void textFindWord_KeyDown(object sender, KeyEventArgs e)
        {
            // In find mode, Enter works like the Next button. In replace mode, this branch is
            // skipped and Enter gets no special action.
            if (e.KeyCode == Keys.Return && this.IsFindMode)
            {
                // イベントハンドラを呼び出す
                FormClickEventArgs args = new FormClickEventArgs();
                args.clickedItem = "FindNext";
                this.FormClickEvent(this, args);

            }
            else
            {
                // Every key other than Enter in find mode is left to the text box's normal
                // handling.
                e.Handled = false;
            }
        }

        /** 置換文字列でのキー入力時イベント */
        private void textReplaceWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && this.IsFindMode)
            {
                // イベントハンドラを呼び出す
                FormClickEventArgs args = new FormClickEventArgs();
                args.clickedItem = "FindNext";
                this.FormClickEvent(this, args);
            }
            else
            {
                e.Handled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed layout. Four controls carry Tag "Replace": the replace label, the
        /// replace text box and both replace buttons. The mode switches look only at this Tag, so
        /// the option checkboxes stay visible in both modes. buttonClose is the CancelButton, so
        /// Esc clicks it, and that close then goes through the hide path in FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFindWord = new Label();
            this.textFindWord = new TextBox();
            this.buttonFindNext = new Button();
            this.labelReplaceWord = new Label();
            this.textReplaceWord = new TextBox();
            this.buttonReplace = new Button();
            this.buttonReplaceAll = new Button();
            this.panel2 = new Panel();
            this.checkBoxIgnoreCase = new CheckBox();
            this.checkBoxRegex = new CheckBox();
            this.buttonClose = new Button();
            this.buttonFindPrev = new Button();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            this.labelFindWord.AutoSize = true;
            this.labelFindWord.Location = new System.Drawing.Point(18, 16);
            this.labelFindWord.Margin = new Padding(4, 0, 4, 0);
            this.labelFindWord.Name = "labelFindWord";
            this.labelFindWord.Size = new System.Drawing.Size(114, 16);
            this.labelFindWord.TabIndex = 0;
            this.labelFindWord.Text = "検索文字列（&S）";
            this.labelFindWord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textFindWord.Location = new System.Drawing.Point(140, 13);
            this.textFindWord.Margin = new Padding(4);
            this.textFindWord.Name = "textFindWord";
            this.textFindWord.Size = new System.Drawing.Size(233, 23);
            this.textFindWord.TabIndex = 1;
            this.textFindWord.KeyDown += new KeyEventHandler(this.textFindWord_KeyDown);
            this.buttonFindNext.Location = new System.Drawing.Point(381, 9);
            this.buttonFindNext.Margin = new Padding(4);
            this.buttonFindNext.Name = "buttonFindNext";
            this.buttonFindNext.Size = new System.Drawing.Size(85, 31);
            this.buttonFindNext.TabIndex = 5;
            this.buttonFindNext.Text = "次（&F）";
            this.buttonFindNext.UseVisualStyleBackColor = true;
            this.buttonFindNext.Click += new EventHandler(this.buttonFindNext_Click);
            this.labelReplaceWord.AutoSize = true;
            this.labelReplaceWord.Location = new System.Drawing.Point(18, 55);
            this.labelReplaceWord.Margin = new Padding(4, 0, 4, 0);
            this.labelReplaceWord.Name = "labelReplaceWord";
            this.labelReplaceWord.Size = new System.Drawing.Size(114, 16);
            this.labelReplaceWord.TabIndex = 2;
            this.labelReplaceWord.Tag = "Replace";
            this.labelReplaceWord.Text = "置換文字列（&P）";
            this.textReplaceWord.Location = new System.Drawing.Point(140, 52);
            this.textReplaceWord.Margin = new Padding(4);
            this.textReplaceWord.Name = "textReplaceWord";
            this.textReplaceWord.Size = new System.Drawing.Size(233, 23);
            this.textReplaceWord.TabIndex = 3;
            this.textReplaceWord.Tag = "Replace";
            this.textReplaceWord.KeyDown += new KeyEventHandler(this.textReplaceWord_KeyDown);
            this.buttonReplace.Location = new System.Drawing.Point(381, 48);
            this.buttonReplace.Margin = new Padding(4);
            this.buttonReplace.Name = "buttonReplace";
            this.buttonReplace.Size = new System.Drawing.Size(85, 31);
            this.buttonReplace.TabIndex = 7;
            this.buttonReplace.Tag = "Replace";
            this.buttonReplace.Text = "置換（&R）";
            this.buttonReplace.UseVisualStyleBackColor = true;
            this.buttonReplace.Click += new EventHandler(this.buttonReplace_Click);
            this.buttonReplaceAll.Location = new System.Drawing.Point(474, 48);
            this.buttonReplaceAll.Margin = new Padding(4);
            this.buttonReplaceAll.Name = "buttonReplaceAll";
            this.buttonReplaceAll.Size = new System.Drawing.Size(85, 31);
            this.buttonReplaceAll.TabIndex = 8;
            this.buttonReplaceAll.Tag = "Replace";
            this.buttonReplaceAll.Text = "全て（&A）";
            this.buttonReplaceAll.UseVisualStyleBackColor = true;
            this.buttonReplaceAll.Click += new EventHandler(this.buttonReplaceAll_Click);
            this.panel2.AutoSize = true;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.checkBoxIgnoreCase);
            this.panel2.Controls.Add(this.checkBoxRegex);
            this.panel2.Location = new System.Drawing.Point(21, 87);
            this.panel2.Margin = new Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(6, 3, 6, 3);
            this.panel2.Size = new System.Drawing.Size(347, 32);
            this.panel2.TabIndex = 4;
            this.checkBoxIgnoreCase.AutoSize = true;
            this.checkBoxIgnoreCase.Dock = DockStyle.Left;
            this.checkBoxIgnoreCase.Location = new System.Drawing.Point(123, 3);
            this.checkBoxIgnoreCase.Margin = new Padding(4);
            this.checkBoxIgnoreCase.Name = "checkBoxIgnoreCase";
            this.checkBoxIgnoreCase.Size = new System.Drawing.Size(216, 24);
            this.checkBoxIgnoreCase.TabIndex = 1;
            this.checkBoxIgnoreCase.Text = "大文字・小文字区別なし（&C）";
            this.checkBoxIgnoreCase.UseVisualStyleBackColor = true;
            this.checkBoxRegex.AutoSize = true;
            this.checkBoxRegex.Dock = DockStyle.Left;
            this.checkBoxRegex.Location = new System.Drawing.Point(6, 3);
            this.checkBoxRegex.Margin = new Padding(4);
            this.checkBoxRegex.Name = "checkBoxRegex";
            this.checkBoxRegex.Size = new System.Drawing.Size(117, 24);
            this.checkBoxRegex.TabIndex = 0;
            this.checkBoxRegex.Text = "正規表現（&X）";
            this.checkBoxRegex.UseVisualStyleBackColor = true;
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(381, 87);
            this.buttonClose.Margin = new Padding(4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(85, 31);
            this.buttonClose.TabIndex = 9;
            this.buttonClose.Text = "閉じる";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.buttonFindPrev.Location = new System.Drawing.Point(474, 9);
            this.buttonFindPrev.Margin = new Padding(4);
            this.buttonFindPrev.Name = "buttonFindPrev";
            this.buttonFindPrev.Size = new System.Drawing.Size(85, 31);
            this.buttonFindPrev.TabIndex = 6;
            this.buttonFindPrev.Text = "前（&B）";
            this.buttonFindPrev.UseVisualStyleBackColor = true;
            this.buttonFindPrev.Click += new EventHandler(this.buttonFindPrev_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(9f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.buttonClose;
            base.ClientSize = new System.Drawing.Size(573, 127);
            base.Controls.Add(this.buttonFindPrev);
            base.Controls.Add(this.labelFindWord);
            base.Controls.Add(this.textFindWord);
            base.Controls.Add(this.buttonFindNext);
            base.Controls.Add(this.labelReplaceWord);
            base.Controls.Add(this.textReplaceWord);
            base.Controls.Add(this.buttonClose);
            base.Controls.Add(this.buttonReplace);
            base.Controls.Add(this.buttonReplaceAll);
            base.Controls.Add(this.panel2);
            this.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "FindReplaceForm";
            base.ShowInTaskbar = false;
            this.Text = "検索と置換";
            base.TopMost = true;
            base.Activated += new EventHandler(this.FindReplaceForm_Activated);
            base.FormClosing += new FormClosingEventHandler(this.FindReplaceForm_FormClosing);
            base.Load += new EventHandler(this.FindReplaceForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /** 検索モードでダイアログを表示する */
        public void ShowFindDialog(string initialFindWord = null)
        {
            // 検索ワードをセット
            if (null != initialFindWord)
            {
                // Only a non-null argument overwrites the box. Null keeps the previous search
                // text, while an empty string clears it.
                this.textFindWord.Text = initialFindWord;
            }

            // 検索モードにセットする
            this.SetFindMode();

            // ダイアログを表示
            this.Show();

            // Activate brings the dialog to the front even when it was already visible behind
            // another window. On an already visible form, Show alone would change nothing.
            this.Activate();
        }

        /** 置換モードでダイアログを表示する */
        public void ShowReplaceDialog(string initialFindWord = null)
        {
            // 検索ワードをセット
            if (null != initialFindWord)
            {
                // Same rule as in ShowFindDialog: null keeps the earlier search text, so reopening
                // in replace mode can reuse it.
                this.textFindWord.Text = initialFindWord;
            }

            // 置換モードにセットする
            this.SetReplaceMode();

            // ダイアログを表示
            this.Show();

            this.Activate();
        }

        /** 全ての入力エリアを初期化する */
        private void Initialize()
        {
            // 検索文字列を空にする
            textFindWord.Text = "";

            // 置換文字列を空にする
            textReplaceWord.Text = "";

            // 「正規表現」チェックをリセット
            this.checkBoxRegex.Checked = false;

            // 「大文字・小文字区別なし」チェックをリセット
            checkBoxIgnoreCase.Checked = false;

            // 表示済みフラグをクリアする
            this.Displayed = false;
        }

        /** ダイアログを検索モードに切り替える */
        private void SetFindMode()
        {
            // 検索モードフラグを立てる
            this.IsFindMode = true;

            // コントロールでループを回す
            foreach (Control c in this.Controls)
            {
                // Tagプロパティを取得
                string val = c.Tag as string;

                // タグ情報が置換と一致する場合
                if (val != null && val == "Replace")
                {
                    // 非表示にする
                    c.Visible = false;
                }
            }
        }

        /** ダイアログを置換モードに切り替える */
        private void SetReplaceMode()
        {
            // 検索モードフラグを下ろす
            this.IsFindMode = false;

            // コントロールでループを回す
            foreach (Control c in this.Controls)
            {
                // Tagプロパティを取得
                string val = c.Tag as string;

                // タグ情報が置換と一致する場合
                if (val != null && val == "Replace")
                {
                    // 表示する
                    c.Visible = true;
                }
            }
        }
    }
}
