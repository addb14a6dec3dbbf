COPY readme.txt
COPY lib\SampleLib.dll
REGISTER lib\SampleLib.dll
