*DoubleHatch, Double diagonal lines
45, 0,0, 0,50
45, 5,0, 0,50
