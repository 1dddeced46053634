/*
 * Records one staff member's work session. The constructor assigns an ID, StartShift stamps the
 * start time and lateness against an optional shift, and EndShift stamps the end, then works out
 * overtime and early leaving. StartShift must run first, since Mins measures from Start.
 */
using MongoDB.Bson.Serialization.Attributes;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace ValdeTia.Models
{
	public class Attendance
	{
		/// <summary>
		/// Read-only alias of ID, kept out of relational mapping by NotMapped.
		/// </summary>
		[NotMapped]
		public string _id => ID;

		[JsonProperty]
		[MaxLength(32)]
		public string ID { get; private set; }

		[JsonProperty]
		[MaxLength(32)]
		public string ShiftID { get; private set; }

		public int StaffID { get; set; }

		public int? StaffTypeID { get; set; }

		public DateTime Date { get; set; }

		[JsonProperty]
		public DateTime Start { get; private set; }

		[JsonProperty]
		public DateTime? End { get; private set; }

		[JsonProperty]
		public double OverMins { get; private set; }

		[JsonProperty]
		public bool IsOverTime { get; private set; }

		[JsonProperty]
		public bool IsLeaveEarly { get; private set; }

		[JsonProperty]
		public bool IsLate { get; private set; }

		[JsonProperty]
		public int OtRequestStatus { get; private set; }

		/// <summary>
		/// While End is null this counts up to the current clock, e.g. Start 9:00 read at 10:30
		/// gives 90.
		/// </summary>
		[BsonRequired]
		public double Mins => ((End ?? DateTime.Now) - Start).TotalMinutes;

		public Attendance(int staffID)
		{
			// The "N" format gives 32 hex digits with no hyphens, which fits MaxLength(32).
			ID = Guid.NewGuid().ToString("N");
			StaffID = staffID;
		}

		internal void StartShift(Shift shift)
		{
			ShiftID = shift?.ID;
			StaffTypeID = shift?.StaffTypeID;
			// Date is the UTC calendar day, while Start keeps local time.
			Date = DateTime.Now.ToUniversalTime().Date;
			Start = DateTime.Now;
			if (shift != null)
				IsLate = shift.Start < DateTime.Now;
		}

		internal void EndShift(Shift shift, int otRequestStatus)
		{
			OtRequestStatus = otRequestStatus;

			End = DateTime.Now;
			if (shift != null)
			{
				if (OtRequestStatus == (int)OTRequestStatuses.Cancel)
					End = DateTime.Now.Date.Add(shift.End.TimeOfDay);

				// Mins 540 with Duration 480 gives 60, and a shorter session gives 0.
				OverMins = Math.Max(0, Mins - shift.Duration);
				IsOverTime = OverMins > 0;
				IsLeaveEarly = shift.End > DateTime.Now;
			}
		}
	}
}
