/*
 * View model for showing feedback already given: it keeps the comment and reaction id, and looks
 * up the reaction's image once through MySegnalationsUtils.
 */
using System.ComponentModel;
using Xamarin.Forms;
using System.Runtime.CompilerServices;

namespace Norratia.Forms
{
    public class SegnalationFeedbackDetailViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public string CommentText { get; private set; }

        public string ReactionSelectedId { get; private set; }
        public string ReactionSelectedImage { get; private set; }

        public SegnalationFeedbackDetailViewModel(string iReactionSelectedId, string iComment)
        {
            CommentText = iComment;

            ReactionSelectedId = iReactionSelectedId;

            // Resolved only in the constructor, so the image stays fixed for this instance.
            ReactionSelectedImage = MySegnalationsUtils.GetReactionResources(ReactionSelectedId);
        }

        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
