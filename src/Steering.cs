/*
 * Stateless steering functions, each returning a 2D steering vector for an agent from its position
 * and a target, obstacle or flag. Seek and Flee give unit vectors toward or away from a point, and
 * Pursuit and Evade call them after predicting where a moving target will be. Wander keeps its
 * state outside the class by returning the new displacement, which the caller passes back on the
 * next call.
 */
using UnityEngine;

public class Steering{
	
    public Steering(){

    }
	/// <summary>
    /// 思考追踪目标
	/// </summary>
    public static Vector2 Seek(Vector2 direction,Vector2 target,Vector2 position,float speed)
	{
		// Unit vector from position to target; it is zero when the two points coincide.
		return (target - position).normalized;
	}
    //追踪地图中心点
    public static Vector2 SeekTheCenterOfTheMap(Vector2 direction,Vector2 position, float speed)
    {
        return (Vector2.zero - position).normalized;
    }

    //反追踪
    public static Vector2 Flee(Vector2 direction, Vector2 target, Vector2 position, float speed)
    {
        return (position - target).normalized;
    }

    //追随轨迹
    public static object[] Wander(Vector2 direction, float AICircleDistance, float AICircleRadius, float AngleChange, Vector2 displacement)
    {
        // A zero displacement starts a fresh random offset inside a circle of radius
        // AICircleRadius. Otherwise the previous offset is turned by a random amount between
        // -AngleChange/2 and +AngleChange/2 and then scaled by the radius.
        if(displacement == Vector2.zero){
            displacement = Random.insideUnitCircle;
            displacement *= AICircleRadius;
        }else{
            displacement = Utilities.Rotate(displacement,Random.Range(0f, 1f) * AngleChange - AngleChange * .5f);
            displacement *= AICircleRadius;
        }
        // Index 0 of the result is the wander force: a point AICircleDistance ahead along
        // direction plus the offset. Index 1 is the displacement to pass back on the next call.
        Vector2 vec2 = direction * AICircleDistance;
        return new object[] { vec2 + displacement, displacement };
    }

    //追随位置（插值算法）
    public static Vector2 Pursuit(Vector2 direction, Vector2 position, float speed, Vector2 targetPosition, Vector2 targetDirection, float targetSpeed)
    {
        // Look-ahead time is the distance divided by the agent's own speed: distance 10 at speed 5
        // gives 2, so a target moving along (1, 0) at speed 3 is aimed at 6 units ahead of its
        // position. speed must be nonzero.
        float ahead = Vector2.Distance(targetPosition, position) / speed;
        Vector2 targetPos = targetPosition + targetDirection * targetSpeed * ahead;
        return Seek(direction, targetPos,position, speed);
    }

    //反追随位置（插值算法）
    public static Vector2 Evade(Vector2 direction, Vector2 position, float speed, Vector2 targetPosition, Vector2 targetDirection, float targetSpeed)
    {
        float ahead = Vector2.Distance(targetPosition, position) / speed;
        Vector2 targetPos = targetPosition + targetDirection * targetSpeed * ahead;
        return Flee(direction,targetPos, position, speed);
    }

    //避免碰撞
    public static Vector2 AvoidCollision(Collider2D obstacle, Vector2 direction, Vector2 position, float speed, float aIAvoidCollisionForce)
    {
        Vector2 vec = Vector2.zero;
        if (obstacle != null)
        {
            // Closest point on the obstacle's bounding box; if position lies inside the box this
            // is position itself, so the flee vector is zero.
            Vector2 proximity = obstacle.bounds.ClosestPoint(position);
            vec = Flee(direction, proximity, position, speed);
            vec *= aIAvoidCollisionForce;
        }

        return vec;
    }

    public static Vector2 SetAngle(Vector2 vec, float value)
    {
        // value is an angle in radians and the length is kept, so (0, 2) with value 0 becomes (2,
        // 0).
        float len = vec.magnitude;
        vec.x = Mathf.Cos(value) * len;
        vec.y = Mathf.Sin(value) * len;
        return vec;
    }

    //避免靠近边界
    public static Vector2 RunAwayFromBorder(Vector2 direction, Vector2 position, Vector2 vector2, float speed, float aIAvoidCollisionForce,bool flag)
    {
        Vector2 vec2 = Vector2.zero;
        // Only flag matters: true gives a unit vector toward the origin, false gives zero.
        if(flag){
            vec2 = SeekTheCenterOfTheMap(direction, position, speed);
        }
        return vec2;
    }
}
