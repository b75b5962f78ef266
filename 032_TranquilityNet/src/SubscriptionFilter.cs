namespace Tranquility.Net
{
  /// <summary>
  /// Defines limits and restrictions for an tranquility client's subscription.
  /// </summary>
  public class SubscriptionFilter
  {
    private readonly long? _rateLimit;
    private readonly long? _rateWindow;

    public SubscriptionFilter(string qsub)
    {
      var parts = qsub.Split(',');
      // Only "channel,subscription" or "channel,subscription,limit,window" are accepted; a rate
      // limit without its window is rejected. A null qsub throws NullReferenceException here.
      if (parts.Length < 2 || parts.Length > 4 || parts.Length == 3)
      {
        throw new System.ArgumentException("Invalid subscription filter: " + qsub);
      }

      ChannelId = parts[0];
      SubscriptionId = parts[1];
      _rateLimit = null;
      _rateWindow = null;

      if (parts.Length == 4)
      {
        // Both numbers must parse as long; "a,b,20,2000" gives a limit of 20 per 2000 ms window.
        var successRate = long.TryParse(parts[2], out var rateLimit);
        var successWindow = long.TryParse(parts[3], out var rateWindow);

        if (!successRate || !successWindow)
        {
          throw new System.ArgumentException("Invalid subscription filter: " + qsub);
        }
        _rateLimit = rateLimit;
        _rateWindow = rateWindow;
      }
    }

    /// <summary>
    /// The channel id.
    /// </summary>
    public string ChannelId { get; }

    /// <summary>
    /// The subscription id.
    /// </summary>
    public string SubscriptionId { get; }

    /// <summary>
    /// The rate limit (e.g. 20 invocations per 2s window).
    /// </summary>
    public long? RateLimit => _rateLimit;

    /// <summary>
    /// The amount of time (ms) for the rate limit.
    /// </summary>
    public long? RateWindow => _rateWindow;
  }
}
