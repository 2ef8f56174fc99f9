using System.Collections.Generic;

/// An action that keeps what each DoAction call was given.
public class Recorder : AccessActionBase
{
    public readonly List<object[]> calls = new List<object[]>();

    public override void DoAction(params object[] data)
    {
        calls.Add(data);
    }
}
