// Stand-in for the client's usage-metrics poster, which sends metric names and values (with the
// user's logon) to the maker's outside metrics service. That service can't be had: this stand-in
// sends nothing and its posts complete at once without doing anything.
using System;
using System.Threading.Tasks;

namespace Connex
{
	/// <summary>
	/// Posts usage metrics of the client (a metric name with a value or a ConnexMetric).
	/// </summary>
	internal class ClientMetric
	{
		internal Task PostClientMetricAsync(String sMetricName, int nValue, UserInfo userInfo)
		{
			return Task.CompletedTask;
		}

		internal Task PostOptionsClientMetricAsync(String sMetricName, ConnexMetric metric, UserInfo userInfo)
		{
			return Task.CompletedTask;
		}
	}
}
