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
			throw new NotImplementedException();
		}

		internal Task PostOptionsClientMetricAsync(String sMetricName, ConnexMetric metric, UserInfo userInfo)
		{
			throw new NotImplementedException();
		}
	}
}
