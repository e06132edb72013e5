/*
 * Walks the experiment's data container tree through ExperimentManager to find a value shared by
 * every image under a node: the channel count, or the element count of one dimension. Each public
 * overload seeds a sentinel (-1 or ulong.MaxValue) meaning no value yet and recurses through a
 * private overload. The first image found replaces the sentinel. Any later mismatch, any image
 * lacking the value, or any child that is neither a collection nor an image makes the result 0. A
 * missing manager or node, or no image at all, also gives 0.
 */
using System;
using System.Collections.Generic;

using SoftwarePatterns;
using TaldeVel;

namespace CommonDataStructures
{
	//
	// This class collects helper methods
	// for traversation of the tree structure
	// in the experiment
	//
	public class ExperimentHelpers
	{
		/// <summary>
		/// Example: children with 2, 2 and 3 channels set the value to 2 and then collapse it to 0
		/// at the 3. A nested collection receives the current value, so its images must match
		/// siblings already seen. An empty nested collection returns the value it was given and so
		/// changes nothing.
		/// </summary>
		private static int GetNumChannels (int iDataContainerID, int iNumChannels)
		{
			if (ExperimentManager.Instance != null)
			{
				DCNode parent = ExperimentManager.Instance.GetNode(iDataContainerID);
				if (parent != null)
				{
					List<DCNode> children = parent.Children;
					foreach (DCNode child in children)
					{
						int iChannels = 0;
						if (child.Type == typeof(DMCollection))
                        {
							iChannels = GetNumChannels (child.ElementID, iNumChannels);
                        }
						else if (child.Type == typeof(DMImage))
						{
							DMImageDescription desc = child.ImageDescription;
							iChannels = desc.NumberOfChannels;
						}

						// Only the first child counted replaces the sentinel; an empty nested
						// collection passes -1 back, and that is adopted without a mismatch.
						if (iNumChannels == -1)
						{
							iNumChannels = iChannels;
						}
						if (iChannels != iNumChannels || iChannels == 0)
						{
							iNumChannels = 0;
							break;
						}
					}
				}
			}
			return iNumChannels;
		}

		public static int GetNumChannels (int iDataContainerID)
		{
			int iNumChannels = -1;
			if (ExperimentManager.Instance != null)
			{
				DCNode node = ExperimentManager.Instance.GetNode(iDataContainerID);
				if (node != null)
				{
					if (node.Type == typeof(DMCollection))
					{
						iNumChannels = GetNumChannels (node.ElementID, iNumChannels);
					}
					else if (node.Type == typeof(DMImage))
					{
						DMImageDescription desc = node.ImageDescription;
						iNumChannels = desc.NumberOfChannels;
					}

				}
			}
			// -1 means no image was reached, which is reported as 0.
			if (iNumChannels != -1)
				return iNumChannels;
			return 0;
		}

		/// <summary>
		/// Follows the same scheme as the channel count; an image without the dimension counts 0
		/// elements and so collapses the result to 0.
		/// </summary>
		private static ulong GetNumDimElements (int iDataContainerID, EDimIdentifier dimension, ulong numElements)
		{
			if (ExperimentManager.Instance != null)
			{
				DCNode parent = ExperimentManager.Instance.GetNode(iDataContainerID);
				if (parent != null)
				{
					List<DCNode> children = parent.Children;
					foreach (DCNode child in children)
					{
						ulong elements = 0;
						if (child.Type == typeof(DMCollection))
                        {
							elements = GetNumDimElements (child.ElementID, dimension, numElements);
                        }
						else if (child.Type == typeof(DMImage))
						{
							DMImageDescription desc = child.ImageDescription;
							elements = (ulong)(desc.HasDimension(dimension) ? desc.GetDimDescription(dimension).NumberOfElements : 0);
						}

						if (numElements == ulong.MaxValue)
						{
							numElements = elements;
						}
						if (elements != numElements || elements == 0)
						{
							numElements = 0;
							break;
						}
					}
				}
			}
			return numElements;
		}

		public static ulong GetNumDimElements (int iDataContainerID, EDimIdentifier dimension)
		{
			ulong numElements = ulong.MaxValue;
			if (ExperimentManager.Instance != null)
			{
				DCNode node = ExperimentManager.Instance.GetNode(iDataContainerID);
				if (node != null)
				{
					if (node.Type == typeof(DMCollection))
					{
						numElements = GetNumDimElements (node.ElementID, dimension, numElements);
					}
					else if (node.Type == typeof(DMImage))
					{
						DMImageDescription desc = node.ImageDescription;
						numElements = (ulong)(desc.HasDimension(dimension) ? desc.GetDimDescription(dimension).NumberOfElements : 0);
					}

				}
			}
			// The sentinel left in place means no image was found, which is reported as 0.
			if (numElements != ulong.MaxValue)
				return numElements;
			return 0;
		}
	};
}
