using System.Runtime.InteropServices;

namespace TorraTra
{
	// The COM interface of Interface: the cataloging client's macro calls this member with its
	// Connex.Client object.
	[ComVisible(true)]
	public interface IInterface
	{
		int QueryEntitiesService(object value);
	}
}
