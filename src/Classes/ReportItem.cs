/*
 * Immutable record of one reported event: identifier, short and long descriptions, a type and a
 * time, all fixed by the constructor and readable only through getters.
 */
using System;

namespace MIA.Classes
{
	public class ReportItem {

		private string id;
		private string desc;
		private ReportItemType type;
		private string detailedDescription;
		private DateTime timeOfEvent;

		/// <summary>
		/// The time argument comes before the long description.
		/// </summary>
		public ReportItem(string _id, string _desc, ReportItemType _type, DateTime _time, string _longDescription) {
			id = _id;
			desc = _desc;
			type = _type;
			timeOfEvent = _time;
			detailedDescription = _longDescription;
		}

		public string ID {
			get {
				return id;
			}
		}

		public string DESCRIPTION {
			get {
				return desc;
			}
		}

		public ReportItemType ReportType {
			get {
				return type;
			}
		}

		public string DetailedDescription {
			get {
				return detailedDescription;
			}
		}

		public DateTime TimeOfEvent {
			get {
				return timeOfEvent;
			}
		}


	}
}
