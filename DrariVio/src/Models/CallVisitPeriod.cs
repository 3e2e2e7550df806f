/*
 * Describes one recurring visit slot by month, day, week and a minutes array, with value equality
 * so slots can be compared and used as dictionary or set keys.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
	public class CallVisitPeriod
	{
		[JsonProperty(PropertyName = "month")]
		public int Month { get; set; }

		[JsonProperty(PropertyName = "day")]
		public int Day { get; set; }

		[JsonProperty(PropertyName = "week")]
		public int Week { get; set; }

		[JsonProperty(PropertyName = "minutes")]
		public int[] Minutes { get; set; }

		/// <summary>
		/// Equal means same runtime type, month, day and week, and matching first two Minutes
		/// entries; both arrays need at least two elements.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			if (GetType() != obj.GetType())
				return false;

			var other = obj as CallVisitPeriod;

			if (Month == other.Month && Day == other.Day && Week == other.Week 
				&& Minutes[0] == other.Minutes[0] && Minutes[1] == other.Minutes[1])
			{
				return true;
			}
			
			return false;
		}

		public override int GetHashCode()
		{
			// Multiplication binds before XOR: week 3 with minutes 480 and 720 gives 3 ^ 345600 =
			// 345603. Month and Day are left out, so equal slots still hash equally.
			return Week ^ Minutes[0] * Minutes[1];
		}
	}
}
