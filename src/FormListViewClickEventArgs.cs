/*
 * Event arguments that carry the CheckResult tied to a list view click.
 */
using System;

namespace medit
{

    /// <summary>
    /// ListViewをクリックした時に発生するイベントの
    /// ハンドラで渡す引数
    /// </summary>

    public class FormListViewClickEventArgs : EventArgs
    {

        public CheckResult Result { get; set; }

    }
}
