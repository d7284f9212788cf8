using UnityEngine;

/// <summary>
/// A home ship's sailing offset along its local z, within +-distance of its formation centre. While
/// the sea speeds up the ship pulls ahead, while it slows down the ship falls back, otherwise it
/// returns to the centre. Each move accelerates over its first half and brakes over the second.
/// </summary>
public class ShipMoveInfo
{
    private float _distance;
    private float _acceleration;
    private float _offset;
    private float _start;
    private float _target;
    private float _time;
    private float _duration;

    public void SetDistance(float dist, float acceleration)
    {
        _distance = Mathf.Abs(dist);
        _acceleration = Mathf.Abs(acceleration);
    }

    public void Calculate(float acceleration, ShipMoveType type)
    {
        float target = 0f;
        if (type == ShipMoveType.Accelerate)
        {
            target = _distance;
        }
        else if (type == ShipMoveType.Decelerate)
        {
            target = -_distance;
        }
        StartMove(target, Mathf.Abs(acceleration));
    }

    public void GoBackCenter()
    {
        StartMove(0f, _acceleration);
    }

    private void StartMove(float target, float acceleration)
    {
        _start = _offset;
        _target = target;
        _time = 0f;
        // Half the way at +a and half at -a: d/2 = a(t/2)^2/2, so t = 2*sqrt(d/a).
        float way = Mathf.Abs(target - _offset);
        _duration = acceleration > 0f ? 2f * Mathf.Sqrt(way / acceleration) : 0f;
        if (_duration <= 0f)
        {
            _offset = target;
        }
    }

    public bool IsMoving()
    {
        return _offset != _target;
    }

    /// <summary>
    /// The offset t seconds after the last Update.
    /// </summary>
    public float GetDistance(float t)
    {
        return OffsetAt(_time + t);
    }

    public void Update(float t)
    {
        _time += t;
        _offset = OffsetAt(_time);
    }

    private float OffsetAt(float time)
    {
        if (time >= _duration)
        {
            return _target;
        }
        float u = time / _duration;
        float f = u <= 0.5f ? 2f * u * u : 1f - 2f * (1f - u) * (1f - u);
        return _start + (_target - _start) * f;
    }
}
