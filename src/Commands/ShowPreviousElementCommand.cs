using System;
using System.Linq;
using TspLibrary;
using NullableGeometry;

namespace TspApplication.Commands
{
    /// <summary>
    /// Command that displays the element (tour or group) <i>before</i> the displayed element.
    /// </summary>
    /// <remarks>
    /// If there is no element, or the only element is already displayed, throws a
    /// CommandAbortedException. If not exactly one element is displayed, the first
    /// element is shown.
    /// </remarks>
    class ShowPreviousElementCommand : TspFormCommand
    {
        /// <summary>
        /// Construct a command that displays the previous tour on the specified TspForm.
        /// </summary>
        /// <param name="form">TspForm that identifies the document.</param>
        public ShowPreviousElementCommand(TspForm form)
            : base(form)
        {
        }

        /// <summary>
        /// The name that is displayed on menus for this command.
        /// </summary>
        public override string Title
        {
            get
            {
                return "Show Previous Tour";
            }
        }

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <remarks>
        /// If there are no elements, or there is exactly one element and it is already visible,
        /// an exception is thrown.
        /// </remarks>
        protected override void ExecuteOnForm()
        {
            // Check whether there are no elements or exactly one that is already visible.
            if( Document.Tours.Count + Document.Groups.Count == 0 )
                throw new CommandAbortedException();
            // With a single element, "previous" wraps back to itself, so the command aborts
            // instead of recording a change that does nothing.
            if( Document.Tours.Count + Document.Groups.Count == 1 )
            {
                if( Document.Tours.Count > 0 && Document.Tours[ 0].Visible )
                    throw new CommandAbortedException();
                if( Document.Groups.Count > 0 && Document.Groups[ 0].Visible )
                    throw new CommandAbortedException();
            }

            // Indices run tours first, then groups; with 2 tours and 3 groups, group 0 has index
            // 2.
            int previousIndex = FindPreviousElementIndex();
            ShowOnlyElement( previousIndex );
        }

        /// <summary>
        /// Find the index of the element to show as the previous element.
        /// </summary>
        /// <returns>The index of the element to show as the previous element.</returns>
        private int FindPreviousElementIndex()
        {
            // Find the index of the currently displayed element.
            int visibleCount = 0;
            // Stays -1 only when nothing is visible, in which case visibleCount is 0 and index 0
            // is returned below.
            int visibleIndex = -1;
            for( int i = 0; i < Document.Tours.Count; i++ )
            {
                if( Document.Tours[ i].Visible )
                {
                    visibleCount++;
                    visibleIndex = i;
                }
            }
            for( int i = 0; i < Document.Groups.Count; i++ )
            {
                if( Document.Groups[ i].Visible )
                {
                    visibleCount++;
                    visibleIndex = Document.Tours.Count + i;
                }
            }
            // Zero or several visible elements give no single current element, so the first
            // element is shown instead.
            if( visibleCount != 1 )
                return 0;

            // Adding the total before the modulo keeps the result non-negative: with 5 elements
            // and index 0 visible, (0 - 1 + 5) % 5 = 4, wrapping to the last element.
            return (visibleIndex - 1 + Document.Tours.Count + Document.Groups.Count) % (Document.Tours.Count + Document.Groups.Count);
        }

        /// <summary>
        /// Update the display so that only the element with the specified index is displayed.
        /// </summary>
        /// <param name="showIndex">The index of the element to display. Tours occupy indices
        /// starting at zero, while groups start after the last tour.</param>
        private void ShowOnlyElement( int showIndex )
        {
            // Every element is written, so anything visible before ends up hidden unless it has
            // the chosen index.
            for( int i = 0; i < Document.Tours.Count; i++ )
                Document.Tours[ i].Visible = ( i == showIndex );
            for( int i = 0; i < Document.Groups.Count; i++ )
                Document.Groups[ i].Visible = ( Document.Tours.Count + i == showIndex );
        }
    }
}
