/// <summary>
/// Formation kinds with explicit integer codes; NoneFormation is -1, so default(FormationType) is
/// ColumnFormation (0).
/// </summary>
internal enum FormationType
{
    NoneFormation = -1,
    LineFormation = 2,
    WedgeFormation = 1,
    ColumnFormation = 0,
    WatchFormation = 1
}
