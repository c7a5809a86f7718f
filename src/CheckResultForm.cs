namespace medit
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 文書チェックの結果を一覧するフォーム。行をクリックするとその結果をイベントで通知する。
    /// </summary>
    public class CheckResultForm : Form
    {
        private ListView listViewResult;
        private ColumnHeader columnLevel;
        private ColumnHeader columnLineNumber;
        private ColumnHeader columnErrorInfo;
        private ColumnHeader columnLineString;

        /** 一覧のクリックイベントのデリゲート */
        public delegate void FormListViewClickHandler(object sender, FormListViewClickEventArgs e);

        /** 一覧のクリックイベント */
        public event FormListViewClickHandler FormListViewClickedEvent;

        /** 一覧のフォント */
        public Font ListViewFont
        {
            get { return listViewResult.Font; }
            set { listViewResult.Font = value; }
        }

        public CheckResultForm()
        {
            this.InitializeComponent();
        }

        /** チェック結果を一覧に表示する */
        public void SetResult(List<CheckResult> results)
        {
            listViewResult.BeginUpdate();
            listViewResult.Items.Clear();
            foreach (var result in results)
            {
                var item = new ListViewItem(new string[] {
                    result.Level.ToString(),
                    result.LineNumber.ToString(),
                    result.ErrorInfo,
                    result.LineString });
                item.Tag = result;
                listViewResult.Items.Add(item);
            }
            listViewResult.EndUpdate();

            this.Show();
            this.Activate();
        }

        /** 本フォームのクローズ時イベント */
        void CheckResultForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 利用者が閉じたときは閉じずに隠して、次のチェックで再び表示する。終了やログオフは通す
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /** 一覧のクリック時イベント */
        private void listViewResult_Click(object sender, EventArgs e)
        {
            if (listViewResult.SelectedItems.Count < 1 || this.FormListViewClickedEvent == null)
            {
                return;
            }
            FormListViewClickEventArgs args = new FormListViewClickEventArgs();
            args.Result = (CheckResult)listViewResult.SelectedItems[0].Tag;
            this.FormListViewClickedEvent(this, args);
        }

        private void InitializeComponent()
        {
            this.listViewResult = new ListView();
            this.columnLevel = new ColumnHeader();
            this.columnLineNumber = new ColumnHeader();
            this.columnErrorInfo = new ColumnHeader();
            this.columnLineString = new ColumnHeader();
            this.SuspendLayout();
            this.columnLevel.Text = "レベル";
            this.columnLevel.Width = 60;
            this.columnLineNumber.Text = "行";
            this.columnLineNumber.TextAlign = HorizontalAlignment.Right;
            this.columnLineNumber.Width = 50;
            this.columnErrorInfo.Text = "内容";
            this.columnErrorInfo.Width = 300;
            this.columnLineString.Text = "行の文字列";
            this.columnLineString.Width = 300;
            this.listViewResult.Columns.AddRange(new ColumnHeader[] {
                this.columnLevel,
                this.columnLineNumber,
                this.columnErrorInfo,
                this.columnLineString });
            this.listViewResult.Dock = DockStyle.Fill;
            this.listViewResult.FullRowSelect = true;
            this.listViewResult.HideSelection = false;
            this.listViewResult.MultiSelect = false;
            this.listViewResult.Name = "listViewResult";
            this.listViewResult.TabIndex = 0;
            this.listViewResult.View = View.Details;
            this.listViewResult.Click += new EventHandler(this.listViewResult_Click);
            base.ClientSize = new Size(720, 240);
            base.Controls.Add(this.listViewResult);
            base.Name = "CheckResultForm";
            base.ShowInTaskbar = false;
            this.Text = "チェック結果";
            base.FormClosing += new FormClosingEventHandler(this.CheckResultForm_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
