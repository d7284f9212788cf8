using UnityEngine;

/// <summary>
/// Scrolling speed of the home sea: curSpeed moves toward the area's final speed at the area's
/// acceleration.
/// </summary>
public class MoveInfo
{
    public ShipMoveType moveType = ShipMoveType.Static;
    public float curSpeed;

    private float _finalSpeed;
    private float _acceleration;

    public void Calculate(float finalSpeed, float acceleration)
    {
        _finalSpeed = Mathf.Max(0f, finalSpeed);
        _acceleration = Mathf.Abs(acceleration);
        if (_acceleration == 0f)
        {
            curSpeed = _finalSpeed;
        }
        if (curSpeed < _finalSpeed)
        {
            moveType = ShipMoveType.Accelerate;
        }
        else if (curSpeed > _finalSpeed)
        {
            moveType = ShipMoveType.Decelerate;
        }
        else
        {
            moveType = _finalSpeed > 0f ? ShipMoveType.Uniform : ShipMoveType.Static;
        }
    }

    private float SpeedAfter(float dt)
    {
        return Mathf.MoveTowards(curSpeed, _finalSpeed, _acceleration * dt);
    }

    /// <summary>
    /// Distance scrolled during the next dt (mean of the speeds before and after).
    /// </summary>
    public float GetDistance(float dt)
    {
        return (curSpeed + SpeedAfter(dt)) * 0.5f * dt;
    }

    /// <summary>
    /// Advances the speed by dt. Returns true on the step where the speed change ends (cruising or
    /// stopped), when the ships go back to their centres.
    /// </summary>
    public bool Update(float dt)
    {
        if (moveType != ShipMoveType.Accelerate && moveType != ShipMoveType.Decelerate)
        {
            return false;
        }
        curSpeed = SpeedAfter(dt);
        if (curSpeed != _finalSpeed)
        {
            return false;
        }
        moveType = curSpeed > 0f ? ShipMoveType.Uniform : ShipMoveType.Static;
        return true;
    }
}
