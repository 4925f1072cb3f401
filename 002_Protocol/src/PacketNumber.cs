namespace Protocol
{
  /// <summary>
  /// Numbers of the server's answers, used as keys when registering for them.
  /// </summary>
  public enum PacketNumber : ushort
  {
    RSP_CHECK_USER_NAME = 1,
  }
}
