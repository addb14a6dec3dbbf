COPY readme.txt
