/*
 * Cycles visibility through the document's tours and groups so that exactly one is shown at a
 * time. Tours and groups share one index, tours first and groups after them; FindNextElementIndex
 * picks the element after the single visible one and ShowOnlyElement hides all others.
 */
using System;
using TspLibrary;

namespace TspApplication.Commands
{
	class ShowNextElementCommand : TspFormCommand
	{
		public ShowNextElementCommand(TspForm form)
			: base(form)
		{
		}

		public override string Title
		{
			get { return "Show Next Tour"; }
		}

		protected override void ExecuteOnForm()
		{
			// Nothing to cycle: no elements at all, or a single element that is already visible.
			if (Document.Tours.Count + Document.Groups.Count == 0)
				throw new CommandAbortedException();
			if (Document.Tours.Count + Document.Groups.Count == 1)
			{
				if (Document.Tours.Count > 0)
				{
					if (Document.Tours[0].Visible)
						throw new CommandAbortedException();
				}
				else if (Document.Groups.Count > 0)
				{
					if (Document.Groups[0].Visible)
						throw new CommandAbortedException();
				}
			}

			// Find the next element index
			int nextShowIndex = FindNextElementIndex();
			ShowOnlyElement(nextShowIndex);
		}

		private int FindNextElementIndex()
		{
			// Find out what's currently visible
			int visibleCount = 0;
			int currentlyVisibleIndex = -1;
			for (int elementIndex = 0; elementIndex < Document.Tours.Count; elementIndex++)
			{
				if (Document.Tours[elementIndex].Visible)
				{
					visibleCount++;
					currentlyVisibleIndex = elementIndex;
				}
			}

			for (int elementIndex = 0; elementIndex < Document.Groups.Count; elementIndex++)
			{
				if (Document.Groups[elementIndex].Visible)
				{
					visibleCount++;
					currentlyVisibleIndex = Document.Tours.Count + elementIndex;
				}
			}

			// With no visible element or several, the cycle restarts at 0; otherwise it wraps,
			// e.g. 2 tours and 1 group with the group (index 2) visible gives (2 + 1) % 3 = 0.
			if (visibleCount != 1)
				return 0;
			else
				return (currentlyVisibleIndex + 1) % (Document.Tours.Count + Document.Groups.Count);
		}

		private void ShowOnlyElement(int showIndex)
		{
			// Change visibility
			for (int elementIndex = 0; elementIndex < Document.Tours.Count; elementIndex++)
				Document.Tours[elementIndex].Visible = (elementIndex == showIndex);
			for (int elementIndex = 0; elementIndex < Document.Groups.Count; elementIndex++)
				Document.Groups[elementIndex].Visible = (Document.Tours.Count + elementIndex == showIndex);
		}
	}
}
