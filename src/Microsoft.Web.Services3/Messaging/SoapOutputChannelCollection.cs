/*
 * Stores output channels grouped by the address value of their remote endpoint, with each group
 * held as an ArrayList in a HybridDictionary. The indexer, Contains and Remove find the group by
 * address, then scan it with EndpointReference.Equals, so several channels can share an address
 * only if their endpoints differ. _count tracks the channels across all groups. Groups emptied by
 * Remove stay in the dictionary, which is why lookups also check for an empty list.
 */
using Microsoft.Web.Services3.Addressing;
using System.Collections;
using System.Collections.Specialized;
namespace Microsoft.Web.Services3.Messaging
{
	public class SoapOutputChannelCollection
	{
		/// <summary>
		/// Total number of channels in all groups, updated by Add, Remove and Clear.
		/// </summary>
		private int _count;
		private System.Collections.Specialized.HybridDictionary _channels = new System.Collections.Specialized.HybridDictionary();
		public SoapOutputChannelCollection()
		{
		}
		public ISoapOutputChannel this[EndpointReference endpoint]
		{
			get
			{
				if (endpoint == null)
				{
					throw new System.ArgumentNullException("endpoint");
				}
				// Returns early when no channels are held, before touching the dictionary.
				if (this._count == 0)
				{
					return null;
				}
				System.Collections.ArrayList arrayList = this._channels[endpoint.Address.Value] as System.Collections.ArrayList;
				if (arrayList == null || arrayList.Count == 0)
				{
					return null;
				}
				foreach (ISoapOutputChannel soapOutputChannel in arrayList)
				{
					if (soapOutputChannel.RemoteEndpoint.Equals(endpoint))
					{
						return soapOutputChannel;
					}
				}
				return null;
			}
		}
		public void Add(ISoapOutputChannel channel)
		{
			if (channel == null)
			{
				throw new System.ArgumentNullException("channel");
			}
			EndpointReference remoteEndpoint = channel.RemoteEndpoint;
			// A channel without a remote endpoint has no address to group it by, so it is
			// rejected.
			if (remoteEndpoint == null)
			{
				throw new System.ArgumentException(LocalizedStrings.GetString("OutputChannel_ReferenceNotSetOnAdd"), "channel");
			}
			System.Collections.ArrayList arrayList = this._channels[remoteEndpoint.Address.Value] as System.Collections.ArrayList;
			if (arrayList == null)
			{
				arrayList = new System.Collections.ArrayList();
				arrayList.Add(channel);
				this._channels.Add(remoteEndpoint.Address.Value, arrayList);
			}
			else
			{
				if (arrayList.Count != 0)
				{
					int index = 0;
					for (int i = 0; i < arrayList.Count; i++)
					{
						ISoapOutputChannel soapOutputChannel = arrayList[i] as ISoapOutputChannel;
						// An endpoint equal to one already in the group throws, so each endpoint
						// appears at most once.
						if (soapOutputChannel.RemoteEndpoint.Equals(remoteEndpoint))
						{
							throw new System.ArgumentException(LocalizedStrings.GetString("OutputChannel_ReferenceAlreadyExistsOnAdd"), "channel");
						}
						// The new channel is inserted before the first existing entry that it
						// compares greater than or equal to through CompareTo.
						if (channel.RemoteEndpoint.CompareTo(soapOutputChannel.RemoteEndpoint) >= 0)
						{
							index = i;
							break;
						}
					}
					arrayList.Insert(index, channel);
				}
				else
				{
					arrayList.Add(channel);
				}
			}
			// The count is raised only after a successful insert, so both throwing paths leave it
			// unchanged.
			this._count++;
		}
		public void Clear()
		{
			this._channels.Clear();
			this._count = 0;
		}
		public bool Contains(ISoapOutputChannel channel)
		{
			if (channel == null)
			{
				throw new System.ArgumentNullException("channel");
			}
			EndpointReference remoteEndpoint = channel.RemoteEndpoint;
			if (remoteEndpoint == null)
			{
				throw new System.ArgumentException(LocalizedStrings.GetString("OutputChannel_ReferenceNotSetOnAdd"), "channel");
			}
			if (this._count == 0)
			{
				return false;
			}
			System.Collections.ArrayList arrayList = this._channels[remoteEndpoint.Address.Value] as System.Collections.ArrayList;
			if (arrayList != null && arrayList.Count != 0)
			{
				for (int i = 0; i < arrayList.Count; i++)
				{
					if (((ISoapOutputChannel)arrayList[i]).RemoteEndpoint.Equals(remoteEndpoint))
					{
						return true;
					}
				}
			}
			return false;
		}
		public int Count
		{
			get
			{
				return this._count;
			}
		}
		public System.Collections.IEnumerator GetEnumerator(System.Uri address)
		{
			// Uses the given address directly as the key; an unknown address yields an enumerator
			// over a new empty list instead of null.
			System.Collections.ArrayList arrayList = this._channels[address] as System.Collections.ArrayList;
			if (arrayList == null)
			{
				return new System.Collections.ArrayList().GetEnumerator();
			}
			return arrayList.GetEnumerator();
		}
		public void Remove(ISoapOutputChannel channel)
		{
			if (channel == null)
			{
				throw new System.ArgumentNullException("channel");
			}
			EndpointReference remoteEndpoint = channel.RemoteEndpoint;
			if (remoteEndpoint == null)
			{
				throw new System.ArgumentException(LocalizedStrings.GetString("OutputChannel_ReferenceNotSetOnAdd"), "channel");
			}
			if (this._count > 0)
			{
				System.Collections.ArrayList arrayList = this._channels[remoteEndpoint.Address.Value] as System.Collections.ArrayList;
				if (arrayList != null && arrayList.Count != 0)
				{
					int num = -1;
					for (int i = 0; i < arrayList.Count; i++)
					{
						if (((ISoapOutputChannel)arrayList[i]).RemoteEndpoint.Equals(remoteEndpoint))
						{
							num = i;
							break;
						}
					}
					if (num != -1)
					{
						// Only the first equal entry is removed, and the group list stays in the
						// dictionary even when it becomes empty.
						arrayList.RemoveAt(num);
						this._count--;
					}
				}
			}
		}
		public object SyncRoot
		{
			get
			{
				// Returns the dictionary's sync root; no method in this class locks it, so any
				// locking is left to callers.
				return this._channels.SyncRoot;
			}
		}
	}
}
