/*
 * CharactorData holds a character's ID, name, state, position and rotation behind plain
 * properties, but InitData fills only the ID and name. HeroCharactor is the actor built by
 * ActorManager. Its InitData creates that data, places the model container from the same table
 * row, and creates the ActionManager and BehaviorAction. InitAnima then picks an animation
 * adapter, OnUpdate forwards frame time to the behaviour, and both PlayAnima overloads forward to
 * the inherited mAnimaBase. modelContainer must be set before InitData or InitAnima runs.
 */
using UnityEngine;

/// <summary>
/// 角色数据
/// </summary>
public class CharactorData
{
    protected string mName;

    protected int mID;

    protected int mCurState;

    protected float mCharatorPostion_X;
    protected float mCharatorPostion_Y;
    protected float mCharatorPostion_Z;

    protected float mCharatorRotation_X;
    protected float mCharatorRotation_Y;
    protected float mCharatorRotation_Z;


    public CharactorData()
    {
    }

    public int ID { get { return mID; } set { mID = value; } }

    public string Name { get { return mName; } set { mName = value; } }

    public int CurState { get { return mCurState; } set { mCurState = value; } }

    public float CharatorPostion_X { get { return mCharatorPostion_X; } set { mCharatorPostion_X = value; } }
    public float CharatorPostion_Y { get { return mCharatorPostion_Y; } set { mCharatorPostion_Y = value; } }
    public float CharatorPostion_Z { get { return mCharatorPostion_Z; } set { mCharatorPostion_Z = value; } }

    public float CharatorRotation_X { get { return mCharatorRotation_X; } set { mCharatorRotation_X = value; } }
    public float CharatorRotation_Y { get { return mCharatorRotation_Y; } set { mCharatorRotation_Y = value; } }
    public float CharatorRotation_Z { get { return mCharatorRotation_Z; } set { mCharatorRotation_Z = value; } }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void InitData(TableProto.actor_info actor_Info)
    {
        mID = (int)actor_Info.ID;
        mName = actor_Info.name;
    }
}

public class HeroCharactor : BaseActor
{
    public ModelContainer modelContainer;

    public CharactorData mHeroData;
    public BehaviorAction behaviorAction;

    public ActionManager actionManager;
    public HeroCharactor() : base() { }

    public void InitAnima(AnimaType animaType)
    {
        // With no container, nothing is assigned and mAnimaBase keeps its earlier value.
        if (modelContainer == null)
            return;
        switch (animaType)
        {
            case AnimaType.animation:
                // The legacy Animation component is taken from the parent of the container's Fbx
                // transform.
                Animation animation = modelContainer.Fbx.transform.parent.GetComponent<Animation>();
                mAnimaBase = new AnimationAdapter(animation);
                break;
            case AnimaType.animator:
                  mAnimaBase = new AnimatorAdapter();
                break;
            default:
                break;
        }
    }

    public override void OnUpdate(float deltaTime)
    {
        // Does nothing until InitData has created the behaviour.
        if (behaviorAction != null)
        {
            behaviorAction.Update(deltaTime);
        }
    }

    public void InitData(TableProto.actor_info actor_Info)
    {
        mHeroData = new CharactorData();
       
        mHeroData.InitData(actor_Info);

        // Runs before the managers are created. It dereferences modelContainer without a null
        // check, so the container must already be attached.
        InitTranform(actor_Info);

        actionManager = new ActionManager(this);
        behaviorAction = new BehaviorAction(this);

    }
    public void InitTranform(TableProto.actor_info actor_Info)
    {
        GameObject container = modelContainer.gameObject;
        container.transform.position = new Vector3(actor_Info.position_X, actor_Info.position_Y, actor_Info.position_Z);
        // Quaternion.Euler takes degrees, so the table's rotation values are read as Euler angles
        // in degrees.
        container.transform.rotation = Quaternion.Euler(new Vector3(actor_Info.rotation_X, actor_Info.rotation_Y, actor_Info.rotation_Z));

    }
    /// <summary>
    /// Arguments are forwarded in the order names, fade time, loop, speed, so a positional second
    /// argument is the fade time. InitAnima must have set an adapter first.
    /// </summary>
    public override void PlayAnima(string[] animaNames, float fadeTime = 0, bool loop = false, float speed = 1.0f)
    {
        mAnimaBase.PlayAnimation(animaNames, fadeTime, loop, speed);
    }

    public override void PlayAnima(string animaName, float fadeTime = 0, bool loop = false, float speed = 1.0f)
    {
        mAnimaBase.PlayAnimation(animaName, fadeTime, loop, speed);
    }
}
