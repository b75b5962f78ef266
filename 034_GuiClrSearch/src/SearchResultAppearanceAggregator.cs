/*
 * Merges appearance results that describe the same object into one result with combined scores.
 * KeyableSearchResultAppearance treats two results as the same when device and object id match and
 * their start times differ by at most 60 minutes. SearchResultAppearanceAggregator stores one
 * result per AppearanceSearchResultSource. It also tracks a template result for the identity
 * fields and a source result for the object the search started from. GetAggregateResult returns
 * the source's scores when one is present, otherwise the maximum, minimum or mean of confidence,
 * score and distance. These are cached until AddResult or RemoveSource resets them.
 */
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.Search
{
	public class KeyableSearchResultAppearance : IKeyableSearchResult<SearchResultAppearance>
	{
		private readonly SearchResultAppearance m_result;

		public KeyableSearchResultAppearance(SearchResultAppearance result)
		{
			m_result = result;
		}

		public override bool Equals(object obj)
		{
			// Any object that is not a keyable appearance result becomes null here and compares
			// unequal.
			return Equals(obj as IKeyableSearchResult<SearchResultAppearance>);
		}

		public bool Equals(IKeyableSearchResult<SearchResultAppearance> other)
		{
			if (other == null || other.Result == null)
				return false;

			if (m_result.DeviceId == other.Result.DeviceId && m_result.ObjectId == other.Result.ObjectId)
			{
				var timeDifference = m_result.StartTime - other.Result.StartTime;

				// Duration makes the test symmetric: starts 45 minutes apart compare equal, 90
				// minutes apart do not.
				if (timeDifference.Duration().TotalMinutes <= 60)
					return true;
			}

			return false;
		}

		public override int GetHashCode()
		{
			// Time is left out because a time window cannot be hashed. Results that compare equal
			// share device and object id, so they get the same hash.
			return m_result.DeviceId.GetHashCode() ^  m_result.ObjectId.GetHashCode();
		}
		
		public SearchResultAppearance Result { get { return m_result; } }
	}

	public class SearchResultAppearanceAggregator : ISearchResultAggregator<SearchResultAppearance>
	{	
		/// <summary>
		/// The indexer assignment means a later result with an equal key replaces the earlier one.
		/// </summary>
		private Dictionary<AppearanceSearchResultSource, SearchResultAppearance> m_resultDictionary = new Dictionary<AppearanceSearchResultSource, SearchResultAppearance>();
		private SearchResultAppearance m_templateResult, m_sourceResult;
		/// <summary>
		/// Cached aggregates; null means recompute on next request.
		/// </summary>
		private SearchResultAppearance m_minResult, m_maxResult, m_meanResult;
		private bool m_isAvailable = true;

		public SearchResultAppearance AddResultWithAggregation(SearchResultAppearance addedResult, SearchResultAggregationType aggregationType)
		{
			AddResult(addedResult);
			
			return GetAggregateResult(aggregationType);
		}

		public bool IsAvailable { get { return m_isAvailable; } set { m_isAvailable = value; } }
		
		/// <summary>
		/// Adding the first result here means the dictionary is never empty, so Max, Min and
		/// Average always have a value to work on.
		/// </summary>
		public SearchResultAppearanceAggregator(SearchResultAppearance result)
		{
			AddResult(result);
		}		

		public void AddResult(SearchResultAppearance addedResult)
		{
			// A result counts as the search's own source object when its device, object id and
			// start time equal its source fields. The source sets the template only if none exists
			// yet. Any other result always becomes the template, so adding source then match, or
			// match then source, both leave the match as template.
			if (addedResult.DeviceId == addedResult.SourceDevice && addedResult.ObjectId == addedResult.SourceObjectId && addedResult.StartTime == addedResult.SourceStartTime)
			{
				m_sourceResult = addedResult;

				if (m_templateResult == null)
					m_templateResult = addedResult;
			}
			else m_templateResult = addedResult;

			m_resultDictionary[new AppearanceSearchResultSource(addedResult)] = addedResult;
			// Stored values changed, so every cached aggregate is dropped.
			ResetStatistics_();
		}

		public void RemoveSource()
		{
			// Only the source is cleared; the template may still be that source result.
			m_sourceResult = null;
			ResetStatistics_();
		}

		public SearchResultAppearance GetAggregateResult(SearchResultAggregationType aggregationType)
		{
			// A present source result overrides the requested aggregation type.
			if (HasSourceResult)
				return GenerateSourceResult_();

			switch (aggregationType)
			{
				case SearchResultAggregationType.Maximum:
					return GetMaximumResult_();

				case SearchResultAggregationType.Minumum:
					return GetMinimumResult_();

				case SearchResultAggregationType.Mean:
					return GetMeanResult_();

				case SearchResultAggregationType.None:
					// None, and any unknown type, return the stored template itself rather than a
					// new result.
					return m_templateResult;

				default:
					return m_templateResult;
			}

		}

		private SearchResultAppearance GetMaximumResult_()
		{			
			if (m_maxResult == null)
			{
				// Each field is reduced on its own. With confidences 0.6 and 0.8 and distances 0.5
				// and 0.2, the maximum result has 0.8 and 0.5, drawn from different results.
				m_maxResult = GenerateAppearanceResult_(m_resultDictionary.Values.Select(asRes => asRes.Confidence).Max(),
																m_resultDictionary.Values.Select(asRes => asRes.Score).Max(),
																m_resultDictionary.Values.Select(asRes => asRes.Distance).Max()
																);
			}

			return m_maxResult;
		}	
		

		private SearchResultAppearance GetMinimumResult_()
		{
			if (m_minResult == null)
			{
				m_minResult =  GenerateAppearanceResult_( m_resultDictionary.Values.Select(asRes => asRes.Confidence).Min(),
															m_resultDictionary.Values.Select(asRes => asRes.Score).Min(), 
															m_resultDictionary.Values.Select(asRes => asRes.Distance).Min());
			}

			return m_minResult;
		}

		private SearchResultAppearance GetMeanResult_()
		{			
			if (m_meanResult == null)
			{
				m_meanResult = GenerateAppearanceResult_(m_resultDictionary.Values.Select(asRes => asRes.Confidence).Average(),
														m_resultDictionary.Values.Select(asRes => asRes.Score).Average(),
														m_resultDictionary.Values.Select(asRes => asRes.Distance).Average()
														);
			}

			return m_meanResult;
		}

		private SearchResultAppearance GenerateAppearanceResult_(float confidence, float score, float distance)
		{				
			// Identity, times and ROI come from the template; only the three metrics are the given
			// values.
			return new SearchResultAppearance(m_templateResult.DeviceId, m_templateResult.StartTime, m_templateResult.EndTime, m_templateResult.ObjectId, confidence, score,
											distance, m_templateResult.SourceDevice, m_templateResult.SourceStartTime, m_templateResult.SourceObjectId, m_templateResult.ObjectTime, m_templateResult.ObjectRoi);			
			
		}

		private SearchResultAppearance GenerateSourceResult_()
		{
			if (HasSourceResult)
			{
				// Keeps the template's identity but carries the source result's confidence, score
				// and distance.
				return new SearchResultAppearance(m_templateResult.DeviceId, m_templateResult.StartTime, m_templateResult.EndTime, m_templateResult.ObjectId, m_sourceResult.Confidence, m_sourceResult.Score, m_sourceResult.Distance, 
								m_templateResult.SourceDevice, m_templateResult.SourceStartTime, m_templateResult.SourceObjectId, m_templateResult.ObjectTime, m_templateResult.ObjectRoi);
			}
			else return m_templateResult;
		}

		public bool HasSourceResult { get { return m_sourceResult != null; } }

		private void ResetStatistics_()
		{
			m_minResult = null;
			m_maxResult = null;
			m_meanResult = null;
		}
	}
}
