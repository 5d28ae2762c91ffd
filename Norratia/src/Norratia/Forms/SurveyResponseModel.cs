/*
 * Holds a survey, its questions and their answers as plain settable data. CheckConsistency accepts
 * a survey only when it has at least one question and every question has at least one answer.
 * GetAnwerId returns the ID of the first selected answer, or null when no answer is selected.
 */
using System;
using System.Collections.Generic;

namespace Norratia.Forms
{
	public class SurveyModel
	{
		public string SurveyID { get; set; }

		public string Title { get; set; }

		public string Description { get; set; }

		public string ExpiryDate { get; set; }

		public bool Expired { get; set; }

		public bool Answered { get; set; }

		public List<SurveyQuestionModel> QuestionList { get; set; }

		public SurveyModel()
		{

		}

		public bool CheckConsistency()
		{
			if (QuestionList.Count > 0)
			{
				foreach (var question in QuestionList)
				{
					if (question.AnswerList.Count == 0)
					{
						return false;
					}
				}

				return true;
			}

			return false;
		}
	}

	public class SurveyQuestionModel
	{
		public string QuestionID { get; set; }

		public string Text { get; set; }

		public int Type { get; set; }

		public List<SurveyAnswerModel> AnswerList { get; set; }

		public string GetAnwerId()
		{
			foreach (var answer in AnswerList)
			{
				if (answer.Selected)
				{
					return answer.AnswerID;
				}
			}

			return null;
		}
	}
}
