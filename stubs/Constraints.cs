// Stand-in for the game engine that loads RMScript: the constraint kinds. They keep what they
// were made with; the stand-in places nothing by them, since it keeps no terrain.
public class Constraint {
	public string Name;
	public float Distance;
	public float BufferDistance;

	public Constraint(string name, float distance) {
		Name = name;
		Distance = distance;
	}
	public void SetBufferDistance(float distance) { BufferDistance = distance; }
}

public class TypeDistanceConstraint : Constraint {
	public string Type;
	public TypeDistanceConstraint(string name, string type, float distance) : base(name, distance) { Type = type; }
}

public class ClassDistanceConstraint : Constraint {
	public Class Class;
	public ClassDistanceConstraint(string name, Class c, float distance) : base(name, distance) { Class = c; }
}

public class AreaDistanceConstraint : Constraint {
	public Area Area;
	public AreaDistanceConstraint(string name, Area area, float distance) : base(name, distance) { Area = area; }
}

public class AreaMaxDistanceConstraint : AreaDistanceConstraint {
	public AreaMaxDistanceConstraint(string name, Area area, float distance) : base(name, area, distance) { }
}

public class AreaConstraint : AreaDistanceConstraint {
	public AreaConstraint(string name, Area area) : base(name, area, 0f) { }
}

public class EdgeDistanceConstraint : AreaDistanceConstraint {
	public EdgeDistanceConstraint(string name, Area area, float distance) : base(name, area, distance) { }
}

public class EdgeMaxDistanceConstraint : AreaDistanceConstraint {
	public EdgeMaxDistanceConstraint(string name, Area area, float distance) : base(name, area, distance) { }
}

public class CliffEdgeDistanceConstraint : AreaDistanceConstraint {
	public CliffEdgeDistanceConstraint(string name, Area area, float distance) : base(name, area, distance) { }
}

public class CliffEdgeMaxDistanceConstraint : AreaDistanceConstraint {
	public CliffEdgeMaxDistanceConstraint(string name, Area area, float distance) : base(name, area, distance) { }
}

public class CliffRampDistanceConstraint : AreaDistanceConstraint {
	public CliffRampDistanceConstraint(string name, Area area, float distance) : base(name, area, distance) { }
}

public class TerrainDistanceConstraint : Constraint {
	public string Terrain;
	public bool Passable;
	public TerrainDistanceConstraint(string name, string terrain, bool passable, float distance) : base(name, distance) { Terrain = terrain; Passable = passable; }
}

public class TerrainMaxDistanceConstraint : TerrainDistanceConstraint {
	public TerrainMaxDistanceConstraint(string name, string terrain, bool passable, float distance) : base(name, terrain, passable, distance) { }
}

public class BoxConstraint : Constraint {
	public float X1, Z1, X2, Z2;
	public BoxConstraint(string name, float x1, float z1, float x2, float z2) : base(name, 0f) { X1 = x1; Z1 = z1; X2 = x2; Z2 = z2; }
}

public class MaxHeightConstraint : Constraint {
	public MaxHeightConstraint(string name, float height) : base(name, height) { }
}
