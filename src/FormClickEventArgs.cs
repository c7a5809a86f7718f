/*
 * Event data carrying the clicked item's name as a string.
 */
namespace medit {
	using System;

	public class FormClickEventArgs: EventArgs {
		public string clickedItem { get; set; }
	}
}
