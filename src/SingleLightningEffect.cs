/*
 * Draws a straight lightning line between two transforms on every LineRenderer under the object.
 * It redraws at most every 0.05 s of fixed time while the target lasts, and calls DeleteLine once
 * either end or the target is gone.
 */
using UnityEngine;


public class SingleLightningEffect : LightningEffect {

    //DrawLightngingの違いはこいつだけ

    //LightningPParticleを他と共用しようとするとバグるので、singleLightingのみ。
    private LineRenderer[] lineRends;

    protected override void FixedUpdate()
    {
        if (start != null && end != null)
        {
            // Test mode draws whatever the target is; otherwise a target must be set and not
            // reported lost.
            if (_istest ||
                (_lightTarget != null && !IsLoseTarget()))
            {
                //仕様で決められた小数点以下がたまに誤差ができて、新しい稲光を発信しないため、このように制御した
                if (Time.fixedTime < _LastTime + 0.05)
                {
                    // Example: with a 0.02 s fixed step and a draw at time 0, the steps at 0.02
                    // and 0.04 fall inside the window, so the line next moves at 0.06, then at
                    // 0.12.
                    return;
                }

                _Vectors.Clear();

                _LastTime = Time.fixedTime;

                _Vectors.Add(start.position);
                _Vectors.Add(end.position);

                for (int i = 0; i < lineRends.Length; i++)
                {
                    LineRenderer lrend = lineRends[i];
                    lrend.SetVertexCount(_Vectors.Count);
                    for (int j = 0; j < _Vectors.Count; j++)
                    {
                        lrend.SetPosition(j, _Vectors[j]);
                    }
                }
            }
            else
            {
                DeleteLine();
            }
        }
        else
        {
            DeleteLine();
        }
    }

    protected override bool IsLoseTarget()
    {
        return base.IsLoseTarget();
    }

    public override void SetTarget(object obj)
    {
        // Includes inactive children, and each renderer is set to width 5 and two vertices.
        lineRends = this.gameObject.GetComponentsInChildren<LineRenderer>(true);
        for (int i = 0; i < lineRends.Length; i++)
        {
            lineRends[i].SetWidth(5f, 5f);
            lineRends[i].SetVertexCount(2);
        }

        // An argument that is not a LightningTarget leaves _lightTarget null and start and end
        // unchanged, so outside test mode the line is deleted on the next fixed step.
        LightningTarget lightTarget = obj as LightningTarget;
        _lightTarget = lightTarget;
        if (lightTarget != null)
        {
            start = lightTarget.startTran;
            end = lightTarget.endTran;
        }
    }
}
