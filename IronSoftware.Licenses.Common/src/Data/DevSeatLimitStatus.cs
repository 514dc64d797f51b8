namespace IronSoftware.Licenses.Common.Data;

/// <summary>
/// Represents the possible statuses for developer seat limits in a license system.
/// These statuses help track the usage and status of developer seats, including whether they are missing, active, over-used, expired, or inactive.
/// </summary>
public enum DevSeatLimitStatus
{
  /// <summary>
  /// Indicates that the developer seat data is missing.
  /// </summary>
  Missing = 0, 

  /// <summary>
  /// Indicates that the developer seat is currently active.
  /// </summary>
  Active = 1, 

  /// <summary>
  /// Indicates that the developer seat limit has been exceeded.
  /// </summary>
  Overuse = 2, 

  /// <summary>
  /// Indicates that the developer seat has expired.
  /// </summary>
  Expired  = 3, 

  /// <summary>
  /// Indicates that the developer seat is inactive.
  /// </summary>
  Inactive = 4, 
}
