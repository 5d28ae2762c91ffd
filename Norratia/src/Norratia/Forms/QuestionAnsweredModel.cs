/*
 * Pairs one survey question's text with the text of its chosen answer.
 */
namespace Norratia.Forms
{
    public class QuestionAnsweredModel
    {

        public string Question { get; set; }
        public string Answer { get; set; }
    }

}
