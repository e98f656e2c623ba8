/*
 * A component whose constructor, Unity callbacks and Main all have empty bodies.
 */
using System;
using UnityEngine;

[Serializable]
public class testJava : MonoBehaviour
{
	public testJava()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
