/*
 * Builds a 4 by 2 image with one channel inside a new experiment and attaches a custom LUT to it.
 * It then checks that ExperimentManager's node mirrors the image's name, type, parent and memory
 * size. It also checks that the custom LUT reaches LUTRepository, and that CreateInputList returns
 * that same node. Everything runs inside UiThread.Run, after DataManager and then
 * ExperimentManager are initialised. ExperimentManager.Exit always runs at the end.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using CommonDataStructures;
using CommonDataStructures.Attachments;
using CommonDataStructures.LUTs;
using CommonlLifeToolStuctures;
using TaldeVel;
using Xunit;

namespace Tests.CommonDataStructuresTests
{
	public class ExperimentManagerTests
	{
		[Fact]
		public void ImageNodeMirrorsTheElementAndBringsItsCustomLUTs()
		{
			UiThread.Run(() =>
			{
				// The data manager log goes to the temp folder, away from the program folder.
				DataManager.SetLogFileName(Path.Combine(Path.GetTempPath(), "DCLogFile.log"));
				DataManager.AllocVirtualMemoryForStartUp();
				DataManager.Instance.Init();
				ExperimentManager.Init();
				try
				{
					DMImageDescription desc = new DMImageDescription();
					DMDimensionDescription x = new DMDimensionDescription();
					x.DimID = EDimIdentifier.eDim_x;
					x.NumberOfElements = 4;
					x.Length = 4.0;
					x.MemoryIncrement = new DMMemoryIncrement(1, 0);
					desc.AddDimDescription(x, false);
					DMDimensionDescription y = new DMDimensionDescription();
					y.DimID = EDimIdentifier.eDim_y;
					y.NumberOfElements = 2;
					y.Length = 2.0;
					y.MemoryIncrement = new DMMemoryIncrement(4, 0);
					desc.AddDimDescription(y, false);
					desc.AddChannelDescription(new DMChannelDescription(), false);

					DMExperiment experiment = DMExperiment.CreateNewExperiment("Node experiment");
					DMImage image = DMImage.CreateNewImage("Node image", "", desc);
					// AddChild must succeed, or the node's Parent checked below would not be the
					// experiment.
					Assert.True(experiment.AddChild(image));

					ArrayList segments = new ArrayList();
					segments.Add(new RGBColor[] { new RGBColor(0, 0, 0), new RGBColor(200, 100, 0) });
					CustomLUTsAttachment luts = new CustomLUTsAttachment();
					luts.LUTs.Add(new LUT("Node custom", true, segments, RGBColor.Empty, RGBColor.Empty, false));
					// The LUT is stored as a CustomLUTsAttachment on the image; the test expects
					// this alone to make it known to LUTRepository by name.
					Assert.True(image.SetAttachment(luts, true));

					DCNode node = ExperimentManager.Instance.GetNode(image.ElementID);
					Assert.Equal("Node image", node.Name);
					Assert.Equal(typeof(DMImage), node.Type);
					Assert.Equal(experiment.ElementID, node.Parent.ElementID);
					// 8 matches the 4 by 2 elements of the description.
					Assert.Equal(8UL, node.MemorySize);
					Assert.True(LUTRepository.Instance.ContainsLUT("Node custom"));

					List<DCNode> images = ExperimentManager.CreateInputList(experiment.ElementID, typeof(DMImage), true);
					Assert.Single(images);
					// Checks identity, not equality: CreateInputList must return the node object
					// GetNode gave.
					Assert.Same(node, images[0]);
					// An element ID of 0 must give null, not an exception.
					Assert.Null(ExperimentManager.Instance.GetNode(0));
				}
				finally
				{
					ExperimentManager.Exit();
				}
			});
		}
	}
}
