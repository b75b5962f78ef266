using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.Setup
{
	//!The FrameRateLabelGenerator class contains functions to geneare labels for the frame rate aka system resource usage adjuster
	/*!
	 * \ingroup Widgets
	 */
	public static class FrameRateLabelGenerator
	{
		//! A constant that represents no value. \sa GenerateLabels()
		public const int k_noValue = -1;

		//! Creates labels for an axis using a fancy quicksort like algorith to create labels. Empty labels have a value of -1.
		public static List<double> GenerateLabels(double minimum, double maximum, double width, double spacing)
		{
			List<double> values;

			// Labels start at 1; a minimum below 1 is put in front at the end.
			double actualMinimum = minimum < 1 ? 1 : minimum;

			int numPossibleLabels = (int) maximum - (int)actualMinimum + 1;

			// When every integer fits at the given spacing, all are labelled, e.g. 1..10 on width
			// 200 with spacing 20.
			if(width / numPossibleLabels >= spacing)
			{
				values = Enumerable.Range((int)actualMinimum, numPossibleLabels).ToList().ConvertAll(x => (double)x);
			}
			else
			{
				// Otherwise 2^k+1 slots, first 1 and last maximum, filled by halving; unfilled
				// slots stay k_noValue.
				int numLabels = CalculateNumberOfLabels_(width, spacing);
				int maxRecursionDepth = CalculateRecursionDepth_(numLabels);
				values = Enumerable.Repeat<double>(k_noValue, numLabels).ToList();

				values[0] = 1;
				values[numLabels - 1] = maximum;

				if(maxRecursionDepth > 0)
					PopulateListRecursively_(values,0,1,numLabels-1,maximum,1,maxRecursionDepth);
			}

			if(minimum < 1)
				values.Insert(0,minimum);

			return values;
		}

		private static void PopulateListRecursively_(List<double> labels,int lowerIndex,double lowerValue,int upperIndex,double upperValue,int currentDepth,int maxDepth)
		{
			if(currentDepth > maxDepth)
			{
				return;
			}

			// Adjacent values have no integer between them, so slots in that span stay empty.
			if(upperValue - lowerValue == 1)
			{
				return;
			}

			int middleIndex = (lowerIndex + upperIndex) / 2;
			// E.g. 9 slots up to 60: slot 4 gets 30, then slots 2 and 6 get 15 and 45.
			double middleValue = Math.Floor((lowerValue + upperValue) / 2);
			labels[middleIndex] = middleValue;

			PopulateListRecursively_(labels,lowerIndex,lowerValue,middleIndex,middleValue,currentDepth+1,maxDepth);
			PopulateListRecursively_(labels,middleIndex,middleValue,upperIndex,upperValue,currentDepth+1,maxDepth);
		}

		private static int CalculateNumberOfLabels_(double width,double spacing)
		{
			double maxNumberOfLabels = width / spacing;

			int numLabels = 1;

			int power = 0;

			// Stops at the first 2^k+1 after the largest count n with 2n-1 within width/spacing,
			// e.g. ratio 10 gives 9.
			while(numLabels <= maxNumberOfLabels - numLabels + 1)
			{
				numLabels = (int)Math.Pow(2,power) + 1;
				++power;
			}

			return numLabels;
		}

		private static int CalculateRecursionDepth_(int numLabels)
		{
			// 2^k+1 labels need k halving levels, e.g. 9 gives 3.
			return(int)Math.Log(numLabels - 1,2);
		}
	}
}
