# Stand-in for step 36 of the product's Perl site builder: the registered users that the user
# authentication of the pages reads (DT_USER, in cgi-bin/data).
use strict;
use warnings;
use FindBin;
require "$FindBin::Bin/site.pl";

dump_tables(qw(DT_USER));
